/*
 * Static helpers that open the custom dialogs modally and dispose each one when it closes. Show
 * picks the dialog by button count, ShowInput returns the edited value or null, and ShowPassword
 * passes its text to FormPassword as the password to match, not as a prompt.
 */
namespace AlteDor.MessagBox
{
    using System.Windows.Forms;

    public class MessageDialog
    {
        /// <summary>
        /// 
        /// </summary>
        /// <param name="text"></param>
        /// <param name="buttonCount"></param>
        /// <returns></returns>
        public static DialogResult Show(string text, int buttonCount)
        {
            // A count of 0 or 1 gives the OK-only box and 2 gives the two-button box. Any other
            // count shows nothing and returns Cancel.
            if (buttonCount == 1 || buttonCount == 0)
            {
                //form dialog
                using (FormMessageBox MessageDialog = new FormMessageBox(text))
                    return MessageDialog.ShowDialog();

            }
            else if (buttonCount == 2)
            {
                //form dialog

                using (FormMessageBoxYN MessageDialog = new FormMessageBoxYN(text))
                    return MessageDialog.ShowDialog();
            }


            return DialogResult.Cancel;

        }

        public static DialogResult Show(string text)
        {

            return Show(text, 1);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="_CheckInputValue"></param>
        /// <param name="text"></param>
        /// <param name="initValue"></param>
        /// <returns></returns>
        public static string ShowInput(string text, string initValue,FormInputBox.CheckValue _CheckInputValue)
        {
            //form dialog

            using (FormInputBox MessageDialog = new FormInputBox(text, initValue))
            {
                if (_CheckInputValue != null)
                {
                    // The optional check is attached before ShowDialog so it is in place for the
                    // whole session.
                    MessageDialog.CheckInputValue += _CheckInputValue;
                }

                // newValue is read only after an OK close; any other result, including closing the
                // window, returns null.
                if (MessageDialog.ShowDialog() == DialogResult.OK)
                {
                    return MessageDialog.newValue;
                }

                return null;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static DialogResult ShowPassword(string text)
        {
            //form dialog

            using (FormPassword MessageDialog = new FormPassword(text))
                return MessageDialog.ShowDialog();
        }
    }
}
