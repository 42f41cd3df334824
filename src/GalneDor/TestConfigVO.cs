/*
 * Editable settings with default values: host and port pairs for three services, two log-server
 * URLs, and several feature switches. The BrinoVexConfig attribute ties the class to the
 * GameConfig/GameConfig.json path, and Odin's Title and HideLabel attributes label the fields in
 * the inspector.
 */
using Zero;
using Sirenix.OdinInspector;

namespace GalneDor
{
    [BrinoVexConfig("GameConfig", "GameConfig/GameConfig.json")]
    [HideLabel]
    public class TestConfigVO
    {
        [Title("通用服务器IP")]
        public string Ip_Core = "127.0.0.1";
        [Title("通用服务器端口")]
        public string Port_Core = "8090";



        [Title("录像服务器IP")]
        public string Ip_Video = "127.0.0.1";
        [Title("录像服务器端口")]
        public string Port_Video = "8090";

        [Title("图片服务器IP")]
        public string Ip_File = "127.0.0.1";
        [Title("图片服务器端口")]
        public string Port_File = "8090";

        [Title("日志服务器提交URL")]
        public string LogURL = "http://203.0.113.10:8081/logserver/addException";
        [Title("日志服务器上传URL")]
        public string LogURLUpdate = "http://203.0.113.10:8081/logserver/addSecond";

        [Title("是否屏蔽测试库的卡牌")]
        public bool isTestCard = false;

        [Title("是否屏蔽测试功能")]
        public bool isTestModel = false;

        [Title("是否手机模式显示")]
        public bool isPhoneShow = false;

        [Title("是否打印日志")]
        public bool isLogEnable = false;

        [Title("是否开启作弊模式")]
        public bool isOpenCheat = false;

        [Title("是否全屏模式")]
        public bool isFullScreen;
    }
}
