/*
 * Carries the shop's new hosting state to OnStateChanged handlers.
 */
using System;

namespace BRADARA.Common.Controls.DSkinExt
{
    public class ShopStateEventArgs : EventArgs
    {
        public ShopState ShopState { get; set; }
    }
}
