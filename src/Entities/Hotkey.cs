/*
 * Pairs an action string with an integer key field that defaults to zero.
 */
using System.Windows.Forms;

namespace velveTo.Entities
{
    class Hotkey
    {
        public int _key;
        public string _action;

        public Hotkey(string action)
        {
            _action = action;
        }
    }
}
