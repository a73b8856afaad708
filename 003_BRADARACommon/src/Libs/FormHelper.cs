/*
 * Returns the first open form of type T in Application.OpenForms, or otherwise a new instance that
 * is neither shown nor activated. Unlike FormHandler.FindFormOrCreate, it has no filter, callback
 * or window restore.
 */
using DSkin.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace BRADARA.Common.Libs
{
    public static class FormHelper
    {
		/// <summary>
		/// 查找已有实例化的Form对象或创建新的对象
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public static T FindForm<T>() where T: DSkinForm,new()
        {
            T findForm = null;
            IEnumerator etr = Application.OpenForms.GetEnumerator();
            while (etr.MoveNext())
            {
                if (etr.Current is T)
                {
                    findForm = etr.Current as T;
                    break;
                }
            }

            if (findForm == null)
            {
                findForm = new T();
            }
            return findForm;
        }
    }
}
