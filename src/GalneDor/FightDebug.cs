/*
 * Writes fight log lines to the Unity console and, while a room is active, posts them as JSON to a
 * remote log server. Log passes messages to SendHandler only when CombatManage.Self exists.
 * SendHandler and AiSendHandler skip posting when FightStaticData has no room id. They differ in
 * whose name, id and group they report and in the URL they post to.
 */
using System;
using LitJson;
using UnityEngine;

namespace GalneDor
{
    public static class FightDebug
    {
        public static void Log(string str)
        {
            Debug.Log(str);
            if (CombatManage.Self != null)
            {
                // Messages from Log reach the server with two UTC stamps: this one and the one
                // SendHandler adds.
                str = $"{DateTime.UtcNow} | -- | {str}";
                SendHandler(str);
            }
        }

        public static void AiLog(string str)
        {
        }

        public static void SendHandler(string _info)
        {
            if (string.IsNullOrEmpty(FightStaticData.GetRoomID()))
                return;

            _info = $"{DateTime.UtcNow} | " + _info;
            // Posts the local player's name, id and self-side group to the configured update URL,
            // with the stamped message in MARK.
            string url = GameStaticData.configvo.LogURLUpdate;
            string body = JsonMapper.ToJson(new JsonData
            {
                ["ROOMNO"] = FightStaticData.GetRoomID(),
                ["BATTLEA"] = GameStaticData.UserName,
                ["BATTLEAID"] = GameStaticData.PlayerID,
                ["CZA"] = FightStaticData.GetGroupID(CombatEum.PlayerType.self),
                ["TYPE"] = "Customer",
                ["MARK"] = _info,
            });

            ClientHttpService.GetClientHttpService().POST(url, body);
        }


        public static void AiSendHandler(string _info)
        {
            if (string.IsNullOrEmpty(FightStaticData.GetRoomID()))
                return;

            _info = DateTime.UtcNow + " | " + _info;
            // Reports the opponent side, taken from AiFightNetController and PlayerType.other, to
            // a fixed URL and echoes the body to the console.
            string url = "http://203.0.113.10:8081/logserver/addSecond";
            string body = JsonMapper.ToJson(new JsonData
            {
                ["ROOMNO"] = FightStaticData.GetRoomID(),
                ["BATTLEA"] = AiFightNetController.Ins.Username,
                ["BATTLEAID"] = AiFightNetController.Ins.Uid,
                ["CZA"] = FightStaticData.GetGroupID(CombatEum.PlayerType.other),
                ["TYPE"] = "Customer",
                ["MARK"] = _info,
            });
            Debug.Log($" ------------- jsonStr = {body}");
            ClientHttpService.GetClientHttpService().POST(url, body);
        }

    }
}
