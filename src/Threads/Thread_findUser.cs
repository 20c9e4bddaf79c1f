/*
 * Runs one user search for the find-user form on a worker thread: option 0 searches by name with
 * paging, 1 fetches a single user after converting the given number with MultiUtils.getIDByXMID,
 * and 2 asks for pageSize random users. The remote call runs while holding
 * Program.mutexCallRemote, and afterwards the result, null on failure, is passed to
 * refreshUserList.
 */
using System;
using obbeRa;
using velveTo.Forms;
using velveTo.Public;
using XMUtils.Utils;

namespace velveTo.Threads
{
    class Thread_findUser
    {
        private FrmFindUser _frmFindUser;
        private int _option = 0;
        private string _name;
        private int _xmid = 13755;
        private int _pageSize = 20;
        private int _pageNumber = 1;

        /// <summary>
        /// Each constructor sets only the fields its option uses; the others keep their defaults,
        /// e.g. page size 20 and page 1.
        /// </summary>
        public Thread_findUser(FrmFindUser frmFindUser, int option, int pageSize, int pageNumber)
        {
            _frmFindUser = frmFindUser;
            _option = option;
            _pageSize = pageSize;
            _pageNumber = pageNumber;
        }
        public Thread_findUser(FrmFindUser frmFindUser, int option, int xmid)
        {
            _frmFindUser = frmFindUser;
            _option = option;
            _xmid = xmid;
        }

        public Thread_findUser(FrmFindUser frmFindUser,int option, string name, int pageSize, int pageNumber)
        {
            _frmFindUser = frmFindUser;
            _option = option;
            _name = name;
            _pageSize = pageSize;
            _pageNumber = pageNumber;
        }

        public void run()
        {
            User[] users = null;
            Program.mutexCallRemote.WaitOne();

            Logger.log("Thread_findUser locked the mutex");
            try
            {
                // An option outside 0 to 2 leaves users null.
                switch (_option)
                {
                    case 0://by name
                        users = Program.getProxy().getUserByNameFuzzy(_name, _pageSize, _pageNumber, Program.key);
                        break;
                    case 1:
                        User user = Program.getProxy().getUserByID(MultiUtils.getIDByXMID(_xmid), Program.key);
                        // The single result is wrapped in a one-element array so the form receives
                        // the same shape as the other options.
                        users = new User[1];
                        users[0] = user;
                        break;
                    case 2://get user randomly
                        users = Program.getProxy().getUserRadom(_pageSize, Program.key);
                        break;
                }

            }
            catch (Exception e)
            {
                Logger.log("获取用户列表出错：" + e.Message);
            }
            Program.mutexCallRemote.ReleaseMutex();
            Logger.log("Thread_findUser released the mutex");


            _frmFindUser.refreshUserList(users);
        }
    }
}
