/*
 * Watches the device's network reachability. OnEnable seeds the listener with the current value,
 * subscribes OnValueChange and turns on fixed updates, and each M_FixedUpdate writes the latest
 * Application.internetReachability into the listener. When OnValueChange gets different before and
 * after values, the main network controller reconnects. In its callback, a user with a non-empty
 * uid is sent a ReConnectRequest carrying that uid.
 */
using Google.Protobuf;
using UnityEngine;
using BrinoVex;

namespace GalneDor
{
    public class NetWatchDog : AView
    {
        private BasicListenerUtils<NetworkReachability> netListener = new BasicListenerUtils<NetworkReachability>();

        protected override void OnEnable()
        {
            base.OnEnable();
            netListener.Basic = Application.internetReachability;
            netListener.AddAction(OnValueChange);
            IsNeedFixedUpdate = true;
            

        }

        void OnValueChange(NetworkReachability bef, NetworkReachability aft)
        {
            if (aft != bef)
            {
                ASingleton<MainNetController>.Ins.Reconnect(() =>
                {
                    if(!string.IsNullOrEmpty(UserInfoModel.Instance.uid)) {
                        ASingleton<MainNetController>.Ins.NetError();
                        Lorlania.ReConnectRequest request = new Lorlania.ReConnectRequest();
                        request.Uid = UserInfoModel.Instance.uid;
                        ASingleton<MainNetController>.Ins.SendMessage("ReConnectHandler", request, request.ToByteArray(), "", "");
                    }
                    


                });
            }

            
        }

        public override void M_FixedUpdate()
        {
            base.M_FixedUpdate();
            netListener.Basic = Application.internetReachability;
        }



    }
}
