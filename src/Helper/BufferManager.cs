/*
 * Keeps a process-wide cache of User objects keyed by user id, plus a public FriendInfo list, both
 * reached through one lazily created instance.
 */
using System.Collections.Generic;
using obbeRa;
using velveTo.Forms;
using velveTo.Entity;
using System.Windows.Forms;
using velveTo.MemEntity;

namespace velveTo.Helper
{
    class BufferManager
    {
        private static BufferManager _instance; 
        public Dictionary<int, User> _user_buffer = new Dictionary<int, User>(); 
        public List<FriendInfo> friendInfos = new List<FriendInfo>();
        protected BufferManager()
        { 
            // Exists only to defeat instantiation. 
        }
        public static BufferManager UniqueInstance 
        { 
            get 
            { 
                if (_instance == null) 
                { 
                    _instance = new BufferManager(); 
                } 
                return _instance; 
            } 
        }
        public User getUserByID(int user_id)
        {
            // Returns null for an unknown id instead of throwing as the dictionary indexer would.
            if(_user_buffer.ContainsKey(user_id))
                return _user_buffer[user_id];
            return null;
        }

        public void bufferUser(User user)
        {
            // Adds a new entry or replaces the existing one, so the latest User buffered for an id
            // wins.
            if (!_user_buffer.ContainsKey(user.id))
                _user_buffer.Add(user.id, user);
            else
                _user_buffer[user.id] = user;
        }

        public void clearUserBuffer()
        {
            _user_buffer.Clear();
        }
    }
}
