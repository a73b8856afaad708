/*
 * Provides a skinned button on a DSkin base control that shows each visual state (normal, hover,
 * pressed, disabled) either as an image or as a plain back colour, with a matching text colour.
 * Mouse overrides and setters pass a state number to SetBackground. SetBackground picks an image
 * or a colour from the style fields, sets BackgroundImage, BackColor and ForeColor, and refreshes.
 * OnLayeredPaint then draws the centred text in that ForeColor. Only four setters go through
 * PropertyChanged, so only they repaint at once and raise OnPropertyChanged; the other style
 * changes take effect at the next state change. The IButtonControl members let a form use the
 * button as its accept or cancel button.
 */
using DSkin.Controls;
using DSkin.Effect;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace BRADARA.Common.Controls.DSkinExt
{
    /// <summary>
    /// SetBackground uses state numbers 0 for normal, 1 for hover and 2 for pressed, and the
    /// Disabled flag overrides all of them.
    /// </summary>
    public class DSkinCustomButtonExt : DSkinBaseControl, IButtonControl
    {
        /// <summary>
        /// These public fields bypass the property setters, so writing them directly changes
        /// nothing on screen until SetBackground runs again.
        /// </summary>
        public Image _BackgroundNormal;
        public Image _BackgroundHover;
        public Image _BackgroundPressed;
        private Image _BackgroundDisabled;
        public Color _NormalColor;
        public Color _HoverColor;
        public Color _PressedColor;
        private Color _DisabledColor;
        public Color _ForegroundNormal;
        public Color _ForegroundHover;
        public Color _ForegroundPressed;
        /// <summary>
        /// Offset in pixels added to the centred text position: Width moves the text right and
        /// Height moves it down.
        /// </summary>
        private SizeF _TextInnerPadding;
        /// <summary>
        /// Kept in its own field and checked by every mouse override; when true, the handlers
        /// return early and SetBackground shows the disabled look.
        /// </summary>
        private bool _Disabled;
        /// <summary>
        /// Backing delegate for OnPropertyChanged, replaced atomically by the event's add and
        /// remove accessors.
        /// </summary>
        private PropertyChangedEventHandler propertyChangedHandler;
        /// <summary>
        /// The DialogResult setter stores only values defined in the enum here and drops any
        /// others.
        /// </summary>
        private DialogResult myDialogResult;
        private bool isDefault;

        [Category("样式")]
        public Image BackgroundNormal
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._BackgroundNormal;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // This is a reference comparison: assigning the same Image object again skips the
                // repaint and the event, but a different object with identical pixels still
                // triggers both.
                if (this._BackgroundNormal != value)
                {
                    this._BackgroundNormal = value;
                    this.PropertyChanged(nameof(BackgroundNormal));
                }
            }
        }

        [Category("样式")]
        public Image BackgroundHover
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._BackgroundHover;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // There is no PropertyChanged call here, so the new hover image is first used at
                // the next mouse enter.
                this._BackgroundHover = value;
            }
        }

        [Category("样式")]
        public Image BackgroundPressed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._BackgroundPressed;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._BackgroundPressed = value;
            }
        }

        [Category("样式")]
        public Image BackgroundDisabled
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._BackgroundDisabled;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The disabled image appears only at the next SetBackground call, for example when
                // Disabled is set or a normal-state property changes.
                this._BackgroundDisabled = value;
            }
        }

        [Category("样式")]
        public Color NormalColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._NormalColor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (this._NormalColor != value)
                {
                    this._NormalColor = value;
                    this.PropertyChanged(nameof(NormalColor));
                }
            }
        }

        [Category("样式")]
        public Color HoverColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._HoverColor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Stored only; it is applied the next time the cursor enters.
                this._HoverColor = value;
            }
        }

        [Category("样式")]
        public Color PressedColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._PressedColor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._PressedColor = value;
            }
        }

        [Category("样式")]
        public Color DisabledColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._DisabledColor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._DisabledColor = value;
            }
        }

        [Category("样式")]
        public Color ForegroundNormal
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._ForegroundNormal;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (this._ForegroundNormal != value)
                {
                    this._ForegroundNormal = value;
                    this.PropertyChanged(nameof(ForegroundNormal));
                }
            }
        }

        [Category("样式")]
        public Color ForegroundHover
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._ForegroundHover;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._ForegroundHover = value;
            }
        }

        [Category("样式")]
        public Color ForegroundPressed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._ForegroundPressed;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._ForegroundPressed = value;
            }
        }

        /// <summary>
        /// This property has no style category and does not go through PropertyChanged;
        /// OnLayeredPaint reads it on every paint, so a change shows at the next repaint.
        /// </summary>
        public SizeF TextInnerPadding
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._TextInnerPadding;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._TextInnerPadding = value;
            }
        }

        [Category("样式")]
        public bool Disabled
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._Disabled;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // A change in either direction reaches SetBackground(0) through PropertyChanged,
                // so re-enabling shows the normal look even while the cursor is over the button.
                if (this._Disabled != value)
                {
                    this._Disabled = value;
                    this.PropertyChanged(nameof(Disabled));
                }
            }
        }

        /// <summary>
        /// The defaults give a grey 120 by 36 button with white text; SetBackground(0) runs here so
        /// that BackColor and ForeColor already match the style fields before the first paint.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DSkinCustomButtonExt()
        {
            this._NormalColor = Color.Gray;
            this._HoverColor = Color.Gray;
            this._PressedColor = Color.Gray;
            this._DisabledColor = Color.DarkGray;
            this._ForegroundNormal = Color.White;
            this._ForegroundHover = Color.White;
            this._ForegroundPressed = Color.White;
            this._TextInnerPadding = new SizeF(0.0f, 0.0f);
            this._Disabled = false;
            this.SetBackground(0);
            this.Height = 36;
            this.Width = 120;
        }
        /// <summary>
        /// Raised after one of the four notifying setters changes its value, with the property name
        /// in the event arguments.
        /// </summary>
        public event PropertyChangedEventHandler OnPropertyChanged
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                PropertyChangedEventHandler current = this.propertyChangedHandler;
                PropertyChangedEventHandler previous;
                // This is a retry loop: it builds the combined delegate from a snapshot and stores
                // it only if the field still holds that snapshot; if another thread changed the
                // field in between, CompareExchange returns the newer value and the loop tries
                // again.
                do
                {
                    previous = current;
                    PropertyChangedEventHandler combined = (PropertyChangedEventHandler)Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this.propertyChangedHandler, combined, previous);
                }
                while (!((object)current == (object)previous));
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                PropertyChangedEventHandler current = this.propertyChangedHandler;
                PropertyChangedEventHandler previous;
                // Uses the same compare-and-retry loop as add, but with Delegate.Remove; removing
                // a handler that was never added leaves the list unchanged.
                do
                {
                    previous = current;
                    PropertyChangedEventHandler combined = (PropertyChangedEventHandler)Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this.propertyChangedHandler, combined, previous);
                }
                while (!((object)current == (object)previous));
            }
        }

        /// <summary>
        /// Changed through NotifyDefault by the hosting form; nothing in this class draws
        /// differently when it is true.
        /// </summary>
        public bool IsDefault
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.isDefault;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.isDefault = value;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void PropertyChanged(string prop)
        {
            // Only normal-state inputs and Disabled refresh the look, and always to state 0.
            // Changing NormalColor while the cursor is over the button therefore drops the hover
            // look until the cursor leaves and enters again.
            switch (prop)
            {
                case nameof(BackgroundNormal):
                case nameof(NormalColor):
                case nameof(ForegroundNormal):
                case nameof(Disabled):
                    this.SetBackground(0);
                    break;
                default:
                    break;
            }
            // The event is raised after the visual update, so handlers already see the new
            // BackColor and ForeColor.
            if (this.propertyChangedHandler != null)
                this.propertyChangedHandler(this, new PropertyChangedEventArgs(prop));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnLayeredPaint(PaintEventArgs e)
        {
            base.OnLayeredPaint(e);
            // Example: Width 120, Height 36, text measured at 60 by 18 and TextInnerPadding (4, 0)
            // give x = 30 + 4 = 34 and y = 9.
            SizeF textSize = e.Graphics.MeasureString(this.Text, this.Font);
            float centerX = (this.Width - textSize.Width) / 2.0f;
            float x = centerX + this.TextInnerPadding.Width;
            // A negative sum, from text wider than the control or a negative padding, is clamped
            // so drawing starts at the left edge; the y check below does the same for the top.
            if (x < 0.0)
                x = 0.0f;
            float centerY = (this.Height - textSize.Height) / 2.0f;
            float y = centerY + this.TextInnerPadding.Height;
            if (y <= 0.0)
                y = 0.0f;
            // The text is drawn with alpha 254 and ForeColor's red, green and blue, whatever alpha
            // ForeColor itself has.
            using (SolidBrush brush = new SolidBrush(Color.FromArgb(254, this.ForeColor.R, this.ForeColor.G, this.ForeColor.B))) e.Graphics.DrawString(this.Text, this.Font, brush, new PointF(x, y));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnMouseEnter(EventArgs e)
        {
            // Returning before base means MouseEnter subscribers are not notified while the button
            // is disabled.
            if (this.Disabled)
                return;
            base.OnMouseEnter(e);
            this.SetBackground(1);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnMouseLeave(EventArgs e)
        {
            if (this.Disabled)
                return;
            base.OnMouseLeave(e);
            // In normal use, leaving is the only way back to state 0; there is no mouse-up
            // override, so after a press the pressed look stays until the cursor leaves.
            this.SetBackground(0);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (this.Disabled)
                return;
            base.OnMouseDown(e);
            this.SetBackground(2);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnClick(EventArgs e)
        {
            // Skipping base here also suppresses the Click event, so PerformClick and a form's
            // accept key do nothing while the button is disabled.
            if (this.Disabled)
                return;
            base.OnClick(e);
            // This runs after the Click handlers, so the button ends in the pressed look even if a
            // handler reset it to normal.
            this.SetBackground(2);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetBackground(int type)
        {
            // The disabled look uses the disabled image if one is set, otherwise a plain
            // NormalColor fill; DisabledColor is applied to the text, not to the background.
            if (this.Disabled)
            {
                if (this.BackgroundDisabled != null)
                {
                    this.BackgroundImage = this.BackgroundDisabled;
                    this.BackColor = Color.Transparent;
                }
                else
                {
                    this.BackgroundImage = null;
                    this.BackColor = this.NormalColor;
                }
                this.ForeColor = this.DisabledColor;
                this.Refresh();
            }
            else
            {
                switch (type)
                {
                    case 1:
                        // For hover and pressed, the choice between image and colour tests
                        // BackgroundNormal, not the state's own image. With a normal image set and
                        // no hover image, hover shows no image over a transparent back colour.
                        if (this.BackgroundNormal != null)
                        {
                            this.BackgroundImage = this.BackgroundHover;
                            this.BackColor = Color.Transparent;
                        }
                        else
                        {
                            this.BackgroundImage = null;
                            this.BackColor = this.HoverColor;
                        }
                        this.ForeColor = this.ForegroundHover;
                        break;
                    case 2:
                        if (this.BackgroundNormal != null)
                        {
                            this.BackgroundImage = this.BackgroundPressed;
                            this.BackColor = Color.Transparent;
                        }
                        else
                        {
                            this.BackgroundImage = null;
                            this.BackColor = this.PressedColor;
                        }
                        this.ForeColor = this.ForegroundPressed;
                        break;
                    default:
                        if (this.BackgroundNormal != null)
                        {
                            this.BackgroundImage = this.BackgroundNormal;
                            this.BackColor = Color.Transparent;
                        }
                        else
                        {
                            this.BackgroundImage = null;
                            this.BackColor = this.NormalColor;
                        }
                        this.ForeColor = this.ForegroundNormal;
                        break;
                }
                // Refresh paints synchronously, so the new state is visible before the mouse
                // handler returns.
                this.Refresh();
            }
        }

        public DialogResult DialogResult
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.myDialogResult;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Undefined values, such as an integer cast outside the enum, are ignored without
                // an exception.
                if (!Enum.IsDefined(typeof(DialogResult), value))
                    return;
                this.myDialogResult = value;
            }
        }

        /// <summary>
        /// Called by the form when this button becomes or stops being its default button; only the
        /// flag changes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void NotifyDefault(bool value)
        {
            if (this.IsDefault == value)
                return;
            this.IsDefault = value;
        }

        /// <summary>
        /// This goes through OnClick, so it does nothing while Disabled; otherwise it raises Click
        /// and leaves the pressed look.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PerformClick()
        {
            this.OnClick(EventArgs.Empty);
        }
    }

}
