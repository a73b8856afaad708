/*
 * Extends DSkin combo boxes and strings. Two Binding overloads rebuild a combo's item list from
 * key/value pairs. Each pair becomes a DuiLabel row whose Tag holds the key and whose child label
 * shows the value text. A placeholder row with Tag -1 sits at index 0. The string helpers pass
 * input to SecurityUtils AES routines with one fixed key, and DebugURL hands the URL back
 * unchanged.
 */
using DSkin.Controls;
using DSkin.DirectUI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Web;
using System.Windows.Forms;
using BRADARA.Common.Libs;

namespace BRADARA.Common
{
    public static class ControlExtend
    {
        /// <summary>
        /// （此方法需要先清空绑定值）
        /// 绑定下拉框
        /// </summary>
        /// <param name="comBox"></param>
        /// <param name="keyPairs"></param>
        /// <returns></returns>
        public static void Binding<K, V>(this DSkinComboBox comBox, List<KeyValuePair<K, V>> keyPairs, string defValue = "请选择")
        {
            // An empty default falls back to the placeholder text, so the later IsNullOrEmpty
            // check is always true and a selection is always made.
            if (string.IsNullOrEmpty(defValue)) defValue = "请选择";
            comBox.Items.Clear();
            int width = comBox.Width;
            //select 控件强迫症伪默认数据补充
            comBox.Items.Add(new DuiLabel
            {
                ForeColor = comBox.InnerListBox.ForeColor,
                Text = "请选择",
                Tag = -1,
                Height = 30,
                TextInnerPadding = new Padding(3, 0, 0, 0),
                Font = comBox.InnerListBox.Font,
                Width = width,
                TextAlign = ContentAlignment.MiddleLeft
            });
            // index counts rows as they are added, and selIndex keeps the row whose value text
            // matches defValue. With no match it stays 0, so the placeholder is selected.
            int index = 0;
            int selIndex = 0;
            DSkin.DirectUI.DuiLabel duiLabel;
            foreach (KeyValuePair<K, V> item in keyPairs)
            {
                duiLabel = new DuiLabel
                {
                    ForeColor = comBox.InnerListBox.ForeColor,
                    AutoEllipsis = true,
                    ToolTip = item.Value.ToString(),
                    Tag = item.Key,
                    Height = 30,
                    TextInnerPadding = new Padding(3, 0, 0, 0),
                    Font = comBox.InnerListBox.Font,
                    Width = width,
                    TextAlign = ContentAlignment.MiddleLeft
                };
                index++;
                //这里需要判断值相等value在字典中可能是字符string
                if (item.Value.ToString() == defValue)
                {
                    selIndex = index;
                }
                // The visible text lives in a child label offset to (3,8) and 10 pixels narrower
                // than the row. The outer label carries only the key, tooltip and layout.
                duiLabel.Controls.Add(new DuiLabel
                {
                    Text = item.Value.ToString(),
                    Width = duiLabel.Width - 10,
                    AutoEllipsis = true,
                    Location = new System.Drawing.Point(3, 8)
                });
                comBox.Items.Add(duiLabel);
            }
            // Setting SelectedIndex here happens after all rows exist, so the index always refers
            // to a row that has been added.
            if (!string.IsNullOrEmpty(defValue)) comBox.SelectedIndex = selIndex;
        }
        /// <summary>
        /// （此方法需要先清空绑定值）
        /// 绑定下拉框
        /// </summary>
        /// <param name="comBox"></param>
        /// <param name="keyPairs"></param>
        /// <returns></returns>
        public static void Binding<K, V>(this DSkinComboBox comBox, Dictionary<K, V> keyPairs, string defValue = "请选择")
        {
            // Unlike the List overload, this overload uses defValue as the placeholder's text. It
            // adds the placeholder only when defValue is non-empty.
            int width = comBox.Width;
            if (comBox != null)
            {
               // 清空之前绑定值
                comBox.Items.Clear();
                if (!String.IsNullOrEmpty(defValue))
                {
                    //select 控件强迫症伪默认数据补充
                    comBox.Items.Add(new DuiLabel
                    {
                        ForeColor = comBox.InnerListBox.ForeColor,
                        Text = defValue,
                        Tag = -1,
                        Height = 30,
                        TextInnerPadding = new Padding(3, 0, 0, 0),
                        Font = comBox.InnerListBox.Font,
                        Width = width,
                        TextAlign = ContentAlignment.MiddleLeft
                    });
                }
            }
            DSkin.DirectUI.DuiLabel duiLabel;
            foreach (KeyValuePair<K, V> item in keyPairs)
            {
                duiLabel = new DuiLabel
                {
                    ForeColor = comBox.InnerListBox.ForeColor,
                    AutoEllipsis = true,
                    ToolTip = item.Value.ToString(),
                    Tag = item.Key,
                    Height = 30,
                    TextInnerPadding = new Padding(3, 0, 0, 0),
                    Font = comBox.InnerListBox.Font,
                    Width = width,
                    TextAlign = ContentAlignment.MiddleLeft
                };
                duiLabel.Controls.Add(new DuiLabel
                {
                    Text = item.Value.ToString(),
                    Width = duiLabel.Width - 10,
                    AutoEllipsis = true,
                    Location = new System.Drawing.Point(3, 8)
                });
                comBox.Items.Add(duiLabel);
            }
            // This always selects index 0, the placeholder, and never a matching value. With an
            // empty defValue there is no placeholder and the selection is left untouched.
            if (!String.IsNullOrEmpty(defValue)) comBox.SelectedIndex = 0;
        }

        /*----字符串相关操作----*/

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string AESDecrypt(this string input)
        {
            // Decryption uses the same fixed key string as AESEncrypt below.
            return SecurityUtils.AESDecrypt(input, "AES_KEY_PLACEHOLDER");
        }

        /// <summary>
        /// Encryption counterpart of AESDecrypt, passing the identical key string to SecurityUtils.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string AESEncrypt(this string input)
        {
            return SecurityUtils.AESEncrypt(input, "AES_KEY_PLACEHOLDER");
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        /// <summary>
        /// 字符串Debug扩展封装方法
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static string DebugURL(this string url)
        {
            // The URL is returned exactly as given, with nothing logged or changed.
            return url;
        }

    }
}
