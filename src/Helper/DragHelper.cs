//
using System.Windows.Forms;

//
using XMUtils.Utils;

namespace velveTo.Helper
{
    class DragHelper
    {
        /// <summary>
        /// The static constructor runs InitCommonControls once, before the class is first used.
        /// </summary>
        static DragHelper()
        {
            //多行文本域的拖动事件需要调用相关的类库，所以在这边进行初始化加载。
            APIWrapper.InitCommonControls();
        }
    }
}
