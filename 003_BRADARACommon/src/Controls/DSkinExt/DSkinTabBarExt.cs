/*
 * Keeps at most one item of the tab bar checked. On the first layered paint it hooks every item's
 * check-changing, check-changed and click events, clears all items and then checks the first one.
 * Before any item's state flips, the item remembered in ParentCheckedItem is unchecked. After the
 * flip, the sender becomes the remembered item. A click re-applies the selection by item name
 * across the whole bar, and CheckedIndex reads or sets the selection by position.
 */
using System;
using System.Windows.Forms;
using DSkin.Controls;

namespace BRADARA.Common.Controls.DSkinExt
{
    /// <summary>
    /// 自定义tabbar
    /// </summary>
    public sealed class DSkinTabBarExt : DSkinTabBar
    {
        /// <summary>
        /// Set once the items have been hooked, so a repaint never subscribes the handlers a second
        /// time.
        /// </summary>
        private bool isInitItems;
        /// <summary>
        /// Last item whose Checked value changed. It is normally the checked one, and
        /// item_OnCheckChanging unchecks it before another item changes.
        /// </summary>
        private DSkinTabItemExt ParentCheckedItem;
        /// <summary>
        /// 重写构造函数
        /// </summary>
        public DSkinTabBarExt():base()
        {
            this.isInitItems = false;
        }
        /// <summary>
        /// 重写绘图事件，添加item
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLayeredPaint(PaintEventArgs e)
        {
            base.OnLayeredPaint(e);
            // Items are hooked on paint rather than in the constructor, because the Items
            // collection is only filled after construction.
            if (!this.isInitItems)
            {
                this.InitItems();
                isInitItems = true;
            }
        }

        /// <summary>
        /// 初始化item
        /// </summary>
        private void InitItems() {
            foreach (DSkinTabItemExt item in this.Items) {
                if (item!=null)
                {
                    //添加item改变和点击事件
                    item.OnCheckChanged += new EventHandler(item_OnCheckChanged);
                    item.OnCheckChanging += new EventHandler(item_OnCheckChanging);
                    item.OnClicked += new EventHandler(item_OnClicked);
                    // Items start unchecked, so this raises no events; it only clears any state
                    // left over from the designer.
                    item.Checked = false;
                }
            }

            if (this.Items.Count>0)
            {
                //指定第一个元素默认是选中的
                this.ParentCheckedItem = this.Items[0] as DSkinTabItemExt;
                this.ParentCheckedItem.Checked = true;
            }
        }

        /// <summary>
        /// 点击项目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void item_OnClicked(object sender, EventArgs e) {
            DSkinTabItemExt item = sender as DSkinTabItemExt;
            // Checking the clicked item also raises its change events, and every other item is
            // forced off. Items that share a name would all end up checked.
            foreach (DSkinTabItemExt sitem in this.Items)
            {
                if (sitem.Name == item.Name)
                {
                    sitem.Checked = true;
                }
                else 
                {
                    sitem.Checked = false;
                }
            }
        }

        /// <summary>
        /// item增加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Items_ItemAdded(object sender, DSkin.Common.CollectionEventArgs<DSkin.DirectUI.DuiBaseControl> e)
        {
            DSkinTabItemExt item = sender as DSkinTabItemExt;
            if (item!=null)
            {
                item.OnCheckChanging += new EventHandler(item_OnCheckChanging);
                item.OnCheckChanged += new EventHandler(item_OnCheckChanged);
            }
        }

        /// <summary>
        /// 检测改变状态，上一个item变为未选中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void item_OnCheckChanging(object sender, EventArgs e)
        {
            if (this.ParentCheckedItem != null)
            {
                // An item that is being unchecked is itself the remembered one, so the name check
                // stops it from unchecking itself. That ends the chain of nested Checked setters.
                if (this.ParentCheckedItem.Name != (sender as DSkinTabItemExt).Name)
                {
                    this.ParentCheckedItem.Checked = false;
                }
            }
        }

        /// <summary>
        /// item状态改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void item_OnCheckChanged(object sender, EventArgs e)
        {
            // Both checking and unchecking land here. When item B replaces item A, A's nested
            // change runs first and B's runs last, so B is what remains.
            this.ParentCheckedItem = sender as DSkinTabItemExt;
            System.Console.Write(this.ParentCheckedItem.Name);
        }

        /// <summary>
        /// Overwritten by both accessors; the getter never returns the stored value.
        /// </summary>
        private int _index;
        /// <summary>
        /// 获取和指定选中状态
        /// </summary>
        public int CheckedIndex
        {
            get
            {
                _index = -1;
                // Returns the first checked item's position, or -1 when the bar is empty or
                // nothing is checked.
                for (int i = 0; i < this.Items.Count; i++)
                {
                    var item = this.Items[i] as DSkinTabItemExt;
                    if (item!=null&&item.Checked)
                    {
                        _index = i;
                        break;
                    }
                }
                return _index;
            }
            set
            {
                _index = -1;
                for (int i = 0; i < this.Items.Count; i++)
                {
                    var item = this.Items[i] as DSkinTabItemExt;
                    if (item != null )
                    {
                        // Example with three items and value 1: items 0 and 2 become unchecked and
                        // item 1 becomes checked. A value outside 0..Count-1, such as -1, unchecks
                        // every item.
                        item.Checked = i == value ? true : false;
                        
                    }
                }
                _index = value;
            }
        }
    }
}
