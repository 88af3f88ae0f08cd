/*
 * Declares a class whose only member is an empty public constructor.
 */
using System.Windows.Forms;


namespace WindowsFormsApplication1
{
    /// <summary>
    /// フォームを跨いで使える関数群
    /// </summary>
    class obrazo_cross_form_ctrl
    {
        /// <summary>
        /// Constructing an instance sets no state and has no side effects.
        /// </summary>
        public obrazo_cross_form_ctrl()
        {

        }

    }
}
