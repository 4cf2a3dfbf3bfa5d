/*
 * Windows Forms helpers that find the project's root folder from the startup path, detect a Visual
 * Studio hosting process by its name, and fill a container with a vertical stack of radio buttons,
 * one per list item.
 */
using CYRITRA.Common.Helpers.Windows;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CYRITRA.Common.Helpers.Windows
{
    public class WinAppHelper : AppHelper
    {
        /// <summary>
        ///     获取项目的主目录
        /// </summary>
        public static string GetMainPath()
        {
            var path = Application.StartupPath;
            // Only the first "bin" counts, even inside a folder name; for "C:\proj\bin\Debug" the
            // result is "C:\proj\", trailing separator kept, and a path starting with "bin" is
            // returned whole.
            var index = path.IndexOf("bin");
            if (index > 0)
            {
                return path.Substring(0, index);
            }
            return path;
        }

        /// <summary>
        ///     是否是设计模式
        /// </summary>
        public static bool IsDesignMode()
        {
            // True only when ".vshost" appears after the first character, as in "App.vshost".
            return System.Diagnostics.Process.GetCurrentProcess().ProcessName.IndexOf(".vshost") > 0;
        }

        /// <summary>
        ///  展示RadioButton下拉选项
        /// </summary>
        public static void DisplayRadioButtonOptions<T>(List<T> list, Control containerControl, Color foreColor, Font font, EventHandler checkedChangedEvent)
        {
            // A null or empty list leaves the container and its existing children untouched.
            if (list != null && list.Count > 0)
            {
                // A container with non-empty Text starts the first button lower, at 20 instead of
                // 10.
                var top = string.IsNullOrEmpty(containerControl.Text) ? 10 : 20;
                // Existing children are disposed and removed first, so repeated calls replace the
                // options rather than appending to them.
                for (int i = containerControl.Controls.Count - 1; i >= 0; i--)
                    containerControl.Controls[i].Dispose();
                containerControl.Controls.Clear();
                Control previous = null;
                foreach (T item in list)
                {
                    RadioButton radioButton = new RadioButton();
                    if (checkedChangedEvent != null)
                        radioButton.CheckedChanged += new EventHandler(checkedChangedEvent.Invoke);
                    radioButton.Width = containerControl.Width - 20;
                    radioButton.Text = item.ToString();
                    // This always gives a left edge of 15; a 200-wide container yields 180-wide
                    // buttons at x=15.
                    radioButton.Left = containerControl.Width - radioButton.Width - 5;
                    radioButton.Top = (previous == null ? top : previous.Bottom + 5);
                    radioButton.ForeColor = foreColor;
                    radioButton.Font = font;
                    // Tag keeps the original item so handlers can read it back from the sender.
                    radioButton.Tag = item;
                    previous = radioButton;
                    containerControl.Controls.Add(radioButton);
                    // The container grows after each add to end 5 pixels below the latest button.
                    containerControl.Height = radioButton.Bottom + 5;
                }
            }
        }
    }
}
