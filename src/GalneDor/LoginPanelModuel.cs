/*
 * Registers a handler for the GetSmsCodeHandler message that, when State is "0", logs an error for
 * known Msg codes: 58 a repeat send within a minute, 71 phone number exists, 61 send failed, 54
 * phone number missing. Other codes log nothing.
 */
using Lorlania;
namespace GalneDor
{
    public class LoginPanelModuel
    {
        public static void GetMsg()
        {
            MainNetController.Ins.AddMessage("GetSmsCodeHandler", (MessageResponse _msg) =>
            {
                if (_msg.State == "0")
                {
                    if (_msg.Msg == "58")
                        UnityEngine.Debug.LogError("1分钟内禁止重复发送验证码");
                    else if (_msg.Msg == "71")
                        UnityEngine.Debug.LogError("手机号已存在");
                    else if (_msg.Msg == "61")
                        UnityEngine.Debug.LogError("发送验证码失败，请重试");
                    else if (_msg.Msg == "54")
                        UnityEngine.Debug.LogError("手机号不存在");
                }

            });
        }
    }
}
