/*
 * Keeps one shared MessageManager, created on the first read of UniqueInstance, that holds a list
 * of LocalMessage entries and a list of message ids already handled.
 */
using System;
using System.Collections.Generic;

using velveTo.MemEntity;

namespace velveTo.Helper
{
    class MessageManager
    {
        private static MessageManager _instance = null;

        /// <summary>
        /// Protected, so code outside the class and its subclasses reaches the object only through
        /// UniqueInstance.
        /// </summary>
        protected MessageManager() { }

        public static MessageManager UniqueInstance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new MessageManager();
                }
                return _instance;
            }
        }

        public List<LocalMessage> _msgs = new List<LocalMessage>();
        public List<Int32> _dealed_msgIDs = new List<Int32>(); //已某种方式处理过的id，在所有处理结束后，应将这些id数据进行清空
    }
}
