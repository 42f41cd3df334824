/*
 * Tracks a per-handler flag that is set when a message is sent and cleared when one is received,
 * and holds pending protobuf requests in a first-in, first-out queue, each tagged with a class
 * name. SyncAndLock bundles that queue and one Lock with a map from service names to lists of
 * strings.
 */
using Google.Protobuf;

namespace GalneDor
{    
    public class TempRequestToolClass
    {
        private string classname;
        private IMessage tempRequest;

        public string Classname { get => classname; set => classname = value; }
        public IMessage TempRequest { get => tempRequest; set => tempRequest = value; }
    }

    public class Lock
    {
        // key为handlername
        private System.Collections.Generic.Dictionary<string, bool> syncLocks = new System.Collections.Generic.Dictionary<string, bool>();
        public System.Collections.Generic.Dictionary<string, bool> SyncLocks { get => syncLocks; set => syncLocks = value; }

        //添加handler（发送）
        public bool AddLock(string handlerName)
        {
            bool hasLock;
            syncLocks.TryGetValue(handlerName, out hasLock);
            // The indexer adds a missing key or overwrites an existing one, so repeated calls are
            // harmless and the result is always true.
            syncLocks[handlerName] = true;
            return true;
        }

        //剔除handler（接到消息）
        public bool DeLock(string handlerName)
        {
            bool hasLock;
            syncLocks.TryGetValue(handlerName, out hasLock);
            // An unknown handler name gets a new entry set to false.
            syncLocks[handlerName] = false;
            return true;
        }
        
        //检查是否有相应handler
        public bool CheckLock(string handlerName)
        {
            bool hasLock;
            // A handler never added reads as false, the same as a released one.
            if (syncLocks.TryGetValue(handlerName, out hasLock))
            {
                return hasLock;
            }

            return false;
        }
    }

    public class SyncAndLock
    {
        public System.Collections.Generic.Queue<TempRequestToolClass> sendQueue = new System.Collections.Generic.Queue<TempRequestToolClass>();

        public Lock locker = new Lock();

        public System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> service2Lock = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>();
    }
}
