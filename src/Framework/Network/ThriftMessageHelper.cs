using System;
using System.Collections.Generic;
using System.Reflection;
using AutoGen;
using Thrift.Protocol;

namespace Framework.Network
{
    /// <summary>
    /// Message type ↔ id, both directions, for every CS and SC message.
    /// </summary>
    public static class ThriftMessageHelper
    {
        private static Dictionary<Type, int> _msgIds = new Dictionary<Type, int>();
        private static Dictionary<int, Type> _msgTypes = new Dictionary<int, Type>();

        /// <summary>
        /// Each MessageIdConstants field names its message class in AutoGen; a name without a
        /// class is skipped.
        /// </summary>
        public static void RegisterMessage()
        {
            foreach (FieldInfo field in typeof(MessageIdConstants).GetFields())
            {
                Type type = typeof(MessageIdConstants).Assembly.GetType("AutoGen." + field.Name);
                if (type != null)
                {
                    int id = (int)field.GetValue(null);
                    _msgIds[type] = id;
                    _msgTypes[id] = type;
                }
            }
        }

        public static Dictionary<Type, int> Get_REQ_MSG_ID()
        {
            return _msgIds;
        }

        public static int GetMessageId(TBase msg)
        {
            return _msgIds[msg.GetType()];
        }

        /// <summary>
        /// Null for an id without a message class.
        /// </summary>
        public static Type GetMessageType(int msgId)
        {
            Type type;
            _msgTypes.TryGetValue(msgId, out type);
            return type;
        }
    }
}
