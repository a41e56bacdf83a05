/*
 * Feeds a fixed JSON reply through the library's JSON parser to turn it into a SaveMsg. The single
 * method Test1 builds the text, edits it and parses it in that order, and keeps no state between
 * calls. Program.Main reaches it through the "Test1" argument.
 */
using System;
using TrainBookingLib;
using TrainBookingLib.entities;

namespace ConsoleApplication1
{
    class Class1
    {
        /// <summary>
        /// Takes no input and returns nothing; the parsed object lives only in a local, so the only
        /// visible effect is from parsing itself, such as an exception if the text does not fit
        /// SaveMsg.
        /// </summary>
        public static void Test1()
        {
                                // The reply nests all record fields under one key, next to a
                                // message and a success flag; escaped quotes keep it a single C#
                                // literal.
                                string json = "{\"message\":\"853199\",\"object\":{\"PK\":\"8a60899f4477b7910144ab0a7362388e\",\"auditUnitId\":\",FJ,\",\"bqyy\":\"\",\"bureauSourceId\":\"R00\",\"bureauTargetId\":\"#00,W00\",\"cbxxtohd\":\"\",\"cc\":\"\",\"czjy\":0,\"czmemo\":\"\",\"czsh\":0,\"datasourceIp\":\"203.0.113.89\",\"dcf\":0,\"dddxtz\":\"1\",\"dfj\":\"76\",\"dfjhz\":\"成都\",\"dj\":\"W\",\"djhz\":\"成\",\"dyjdjh\":0,\"dyjdjhds\":0,\"dz\":\"QUW\",\"dzhzzm\":\"青龙场\",\"dztmism\":\"47699\",\"expfile\":\"\",\"exptime\":\"\",\"fabj\":\"\",\"fhbm\":\"65\",\"fhbmm\":\"新\",\"fhdwdh\":\"13800000001\",\"fhdwdm\":\"3111034\",\"fhdwmc\":\"示例客户甲\",\"fhdwsrm\":\"\",\"fhdwtz\":\"\",\"fhdwtzm\":\"\",\"fj\":\"95\",\"flag\":\"Y\",\"flagCancelbook\":\"N\",\"fz\":\"BLR\",\"fzhzzm\":\"布列开\",\"fztmism\":\"43112\",\"fzyx\":\"43112   \",\"fzyxhz\":\"铁路货场\",\"hpsr\":0,\"hqhw\":\"\",\"hscs\":0,\"hsmemo\":\"\",\"hsoperator\":\"\",\"hstime\":null,\"hsxxtohd\":\"\",\"htddh\":\"\",\"hysr\":0,\"hzg\":\"\",\"hzghz\":\"\",\"hzjy\":\"\",\"hzpl\":\"粮食\",\"hzpm\":\"玉米\",\"ifOverload\":\"\",\"iftohd\":\"N\",\"ifzzjg\":\"\",\"jddz1\":0,\"jddz2\":0,\"jddz3\":0,\"jddz4\":0,\"jdtz1\":0,\"jdtzds1\":0,\"jdzc1\":0,\"jdzc2\":0,\"jdzc3\":0,\"jdzc4\":0,\"jdzcds1\":0,\"jdzcds2\":0,\"jdzcds3\":0,\"jdzcds4\":0,\"jhid\":\"\",\"jhtz\":\"\",\"jsjj\":0,\"jy\":\"\",\"khdm\":\"3111034\",\"khmc\":\"示例客户甲管理员\",\"khmemo\":\"\",\"lastModifyTime\":{\"date\":10,\"day\":1,\"hours\":16,\"minutes\":9,\"month\":2,\"seconds\":52,\"time\":1394438992737,\"timezoneOffset\":-480,\"year\":114},\"lastModifyUser\":\"3111034\",\"lastSyncTime\":null,\"ljmemo\":\"\",\"lkfx\":\"\",\"loadfile\":\"\",\"loadtime\":\"\",\"lsbhflag\":\"Y\",\"lwdw\":\"KFR00\",\"lxhz\":\"\",\"ope1\":\"\",\"ope2\":\"\",\"ope3\":\"\",\"ope4\":\"\",\"opmemo\":\"\",\"otherflag\":\"\",\"pm\":\"1150002\",\"pzcs\":0,\"pzcz\":\"\",\"pzds\":0,\"pzycfh\":\"04R00421482\",\"qqcs\":58,\"qqcz\":\"C\",\"qqczhz\":\"敞\",\"qqds\":3480,\"qqlx\":\"0\",\"rjhh\":\"\",\"rksj\":\"20140310 16:09:52\",\"sbbz\":\"\",\"seqnum\":66049,\"shbm\":\"51\",\"shbmm\":\"川\",\"shdwdh\":\"13800000002\",\"shdwdm\":\"\",\"shdwmc\":\"示例物流乙\",\"shdwsrm\":\"\",\"shdwtz\":\"\",\"shdwtzm\":\"\",\"sprdm\":\"\",\"srhcode\":\"853199\",\"sskhdm\":\"3111034\",\"sskhmc\":\"示例客户甲管理员\",\"ssqydm\":\"3111034\",\"ssqymc\":\"示例客户甲\",\"stateLevel\":\"\",\"submitStatus\":false,\"tbqydm\":\"3111034\",\"tbqymc\":\"示例客户甲\",\"th\":\"\",\"transtate\":\"\",\"txzbz\":\"\",\"type\":\"03\",\"uuid\":\"8a60899f4477b7910144ab0a7362388e\",\"wpyyhz\":\"\",\"xqslh\":\"201402RY197181\",\"ybjh\":0,\"ybjhds\":0,\"ybpc\":\"\",\"yjcs1\":0,\"yjcs2\":0,\"yjcs3\":0,\"yjds1\":0,\"yjds2\":0,\"yjds3\":0,\"yjqr\":0,\"yjqrds\":0,\"yl1\":0,\"yl2\":\"\",\"yl3\":\"\",\"yl4\":0,\"yl5\":0,\"yl6\":0,\"yl7\":0,\"yl8\":\"\",\"yl9\":0,\"ystz\":\"\",\"ystzhz\":\"\",\"zccz\":\"\",\"zcrq\":\"20140409\",\"zdg\":\"\",\"zdghz\":\"\",\"ztgj\":\"00\",\"ztgjjc\":\"待上报\",\"zyxm\":\"\"},\"success\":true}";

                                // Replace is case-sensitive and rewrites every occurrence of the
                                // word anywhere in the text, values included, not only the key, so
                                // the lowercase key becomes "Object" before parsing.
                                json = json.Replace("object", "Object");
                                // Parsing has to come after the rename, since the key must already
                                // be in its final casing when the parser reads it.
                                SaveMsg obj = JsonHelper.ParseFromJson<SaveMsg>(json);

        }
    }
}
