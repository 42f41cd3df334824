using Google.Protobuf;
using LitJson;
using UnityEngine;

namespace GalneDor
{
    /// <summary>
    /// Declares no members.
    /// </summary>
    public class CombatProtoTools
    {
    }
}
