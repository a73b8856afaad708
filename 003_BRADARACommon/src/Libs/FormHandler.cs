/*
 * Finds, shows, hides and masks the application's windows by searching Application.OpenForms,
 * either by form name or by form type. FindFormOrCreate is the core: it returns the first open
 * instance of a type that passes an optional filter, or else a new unshown instance, then runs an
 * optional callback on it and activates it. ShowOrHiddenForm, ShowOrActive and the generic
 * ShowDialog all build on it. Both ShowDialog overloads cover the main form's bounds with a mask
 * form, make the mask the dialog's owner, and close the mask once the modal call returns.
 */
using System.Collections;
using System.Windows.Forms;

namespace BRADARA.Common.Libs
{
    using System.Collections.Generic;
    using BRADARA.Common.FormsBase;

    /// <summary>
    /// Form管理
    /// </summary>
    public class FormHandler
    {
        /// <summary>
        /// 显示或激活Form
        /// </summary>
        /// <param name="mdiParent">父窗口</param>
        public static void ShowOrActiveForm<T>(string formName, Form mdiParent = null) where T : Form, new()
        {
            Form findForm;
            // The lookup uses the form's Name, so formName must equal the Name a T instance
            // carries; otherwise a new T is created on every call.
            if (Application.OpenForms[formName] != null)
            {
                findForm = Application.OpenForms[formName];
                findForm.Activate();
            }
            else
            {
                findForm = new T();
                if (mdiParent != null)
                {
                    findForm.MdiParent = mdiParent;
                }
                findForm.Show();
            }
            // Runs for both found and new forms, so a minimized window comes back at its normal
            // size.
            if (findForm.WindowState == FormWindowState.Minimized)
            {
                findForm.WindowState = FormWindowState.Normal;
            }
        }

        public static void ShowOrActiveForm(string formName, Form frm, Form mdiParent = null)
        {
            if (Application.OpenForms[formName] != null)
            {
                // When a form with that name is already open, the passed frm is replaced by it and
                // is not shown.
                frm = Application.OpenForms[formName];
                frm.Activate();
            }
            else
            {
                if (mdiParent != null)
                {
                    frm.MdiParent = mdiParent;
                }
                frm.Show();
            }
            if (frm.WindowState == FormWindowState.Minimized)
            {
                frm.WindowState = FormWindowState.Normal;
            }
        }

        /// <summary>
        /// 显示或者隐藏Form
        /// </summary>
        /// <param name="isShow"></param>
        public static void ShowOrHiddenForm<T>(bool isShow = true) where T : BaseDSkinForm, new()
        {
            T form = FindFormOrCreate<T>();
            if (isShow)
            {
                form.Show();
            }
            else
            {
                form.Hide();
            }
        }

        /// <summary>
        /// 以ShowDialog的形式显示窗体
        /// </summary>
        public static DialogResult ShowDialog<T>(BaseDSkinForm mainForm, bool ownerCenter = true, params string[] args) where T : BaseDSkinForm, new()
        {
            frmMask frmMask = new frmMask();
            frmMask.Location = mainForm.Location;
            frmMask.Width = mainForm.Width;
            frmMask.Height = mainForm.Height;
            frmMask.Owner = mainForm;
            // A T that is already visible cannot be shown modally, so only a hidden one is reused.
            T frm = FindFormOrCreate<T>(f => !f.Visible, null, args);
            if (frmMask != null)
            {
                // The mask owns the dialog, and mainForm owns the mask, which has the same
                // location and size as mainForm. As a result, CenterParent centers the dialog over
                // the main form.
                frm.Owner = frmMask;
                if (ownerCenter)
                {
                    frm.StartPosition = FormStartPosition.CenterParent;
                }
            }
            frmMask.Show();
            // ShowDialog blocks until the dialog closes, and only then is the mask closed, so the
            // main form stays covered for the whole modal session.
            DialogResult result = frm.ShowDialog();
            frmMask.Close();
            return result;
        }

        /// <summary>
        /// 显示等待窗体
        /// </summary>
        /// <param name="loading">是否显示Loading</param>
        public static frmMask ShowMask(BaseDSkinForm mainForm, bool loading = true)
        {
            frmMask frmMask = new frmMask();
            frmMask.Location = mainForm.Location;
            frmMask.Width = mainForm.Width;
            frmMask.Height = mainForm.Height;
            frmMask.Owner = mainForm;
            frmMask.ShowLoading.Visible = loading;
            // The mask comes back sized and owned but not shown; the caller must Show it and later
            // Close it.
            return frmMask;
        }

        /// <summary>
        /// 以ShowDialog的形式显示窗体
        /// </summary>
        public static DialogResult ShowDialog(BaseDSkinForm mainForm, BaseDSkinForm frm, bool ownerCenter = true)
        {
            frmMask frmMask = new frmMask();
            frmMask.Location = mainForm.Location;
            frmMask.Width = mainForm.Width;
            frmMask.Height = mainForm.Height;
            frmMask.Owner = mainForm;
            if (frmMask != null)
            {
                frm.Owner = frmMask;
                if (ownerCenter)
                {
                    frm.StartPosition = FormStartPosition.CenterParent;
                }
            }
            frmMask.Show();
            DialogResult result = frm.ShowDialog();
            frmMask.Close();
            return result;
        }


        /// <summary>
        /// 查找已有实例化的Form对象或创建新的对象
        /// </summary>
        public static T FindFormOrCreate<T>(CompareForm<T> compare = null, AutoCallback<T> autoCallback = null, params string[] args) where T : BaseDSkinForm, new()
        {
            T findForm = null;
            IEnumerator etr = Application.OpenForms.GetEnumerator();
            while (etr.MoveNext())
            {
                // Open forms are checked in Application.OpenForms order, and the first T that
                // passes compare wins. RestoreWindowState is called only on a form that was found,
                // not on a new one.
                if (etr.Current is T)
                {
                    findForm = etr.Current as T;
                    if (compare != null)
                    {
                        if (!compare(findForm))
                        {
                            findForm = null;
                            continue;
                        }
                    }
                    findForm.RestoreWindowState();
                    break;
                }
            }

            if (findForm == null)
            {
                // A newly created form is not shown here; ShowOrActive and ShowOrHiddenForm call
                // Show or Hide themselves.
                findForm = new T();
            }
            if (autoCallback != null)
            {
                autoCallback(findForm);
            }
            findForm.BringToFront();
            findForm.Activate();
            return findForm;
        }

        /// <summary>
        /// 查找并激活窗体对象
        /// </summary>
        public static void ShowOrActive<T>(CompareForm<T> compare = null, AutoCallback<T> autoCallback = null, params string[] args) where T : BaseDSkinForm, new()
        {
            T findForm = FindFormOrCreate<T>(compare, autoCallback, args);
            findForm.BringToFront();
            findForm.Activate();
            // Show is needed because FindFormOrCreate may return a form that was just constructed
            // and never displayed.
            findForm.Show();
        }
    }
}
