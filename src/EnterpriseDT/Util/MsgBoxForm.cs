using System;
using System.Drawing;
using System.Windows.Forms;

namespace EnterpriseDT.Util
{
    /// <summary>
    /// The dialog behind a MsgBox: an icon, the message, up to three buttons, an optional
    /// show-again checkbox and a detail text that the details button expands. Built in code;
    /// everything is laid out when the form loads and again when the detail is toggled.
    /// </summary>
    internal class MsgBoxForm : Form
    {
        /// <summary>
        /// Space around and between the controls
        /// </summary>
        private const int Gap = 12;

        /// <summary>
        /// Widest the message may be before it wraps
        /// </summary>
        private const int MessageWidth = 360;

        /// <summary>
        /// Size of the detail text box when expanded
        /// </summary>
        private const int DetailWidth = 460;
        private const int DetailHeight = 160;

        /// <summary>
        /// Smallest size of a button
        /// </summary>
        private const int ButtonWidth = 75;
        private const int ButtonHeight = 23;

        private PictureBox iconBox = new PictureBox();
        private Label messageLabel = new Label();
        private CheckBox showAgainBox = new CheckBox();
        private Button detailButton = new Button();
        private Button[] buttons = new Button[3];
        private TextBox detailBox = new TextBox();

        private string detail;
        private Exception exception;
        private bool detailExpanded = false;
        private bool detailButtonVisible = true;
        private MessageBoxButtons buttonSet = MessageBoxButtons.OK;
        private string[] buttonTexts = new string[3];
        private MessageBoxIcon messageIcon = MessageBoxIcon.None;
        private MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1;
        private string showAgainTag;

        /// <summary>
        /// Creates the form with all its controls; those not wanted are hidden on load
        /// </summary>
        public MsgBoxForm()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;

            iconBox.SizeMode = PictureBoxSizeMode.CenterImage;
            messageLabel.AutoSize = false;
            messageLabel.UseMnemonic = false;
            messageLabel.TextAlign = ContentAlignment.MiddleLeft;
            showAgainBox.AutoSize = true;
            showAgainBox.Text = "Do not show this message again";
            detailButton.Click += new EventHandler(OnDetailClick);
            detailBox.Multiline = true;
            detailBox.ReadOnly = true;
            detailBox.ScrollBars = ScrollBars.Both;
            detailBox.WordWrap = false;

            Controls.Add(iconBox);
            Controls.Add(messageLabel);
            Controls.Add(showAgainBox);
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i] = new Button();
                Controls.Add(buttons[i]);
            }
            Controls.Add(detailButton);
            Controls.Add(detailBox);
        }

        /// <summary>
        /// The message text
        /// </summary>
        public string Message
        {
            get { return messageLabel.Text; }
            set { messageLabel.Text = value; }
        }

        /// <summary>
        /// Text shown when the detail is expanded; if null, the exception (if any) is shown
        /// </summary>
        public string Detail
        {
            get { return detail; }
            set { detail = value; }
        }

        /// <summary>
        /// Whether the detail text is shown
        /// </summary>
        public bool DetailExpanded
        {
            get { return detailExpanded; }
            set
            {
                detailExpanded = value;
                if (IsHandleCreated)
                    LayoutDialog();
            }
        }

        /// <summary>
        /// Whether the details button is shown (it never is when there is no detail)
        /// </summary>
        public bool DetailButtonVisible
        {
            get { return detailButtonVisible; }
            set { detailButtonVisible = value; }
        }

        /// <summary>
        /// Exception described in the detail when no Detail is given
        /// </summary>
        public Exception Exception
        {
            get { return exception; }
            set { exception = value; }
        }

        /// <summary>
        /// Title bar text
        /// </summary>
        public string Caption
        {
            get { return Text; }
            set { Text = value; }
        }

        /// <summary>
        /// The set of buttons shown
        /// </summary>
        public MessageBoxButtons Buttons
        {
            get { return buttonSet; }
            set { buttonSet = value; }
        }

        /// <summary>
        /// Text of the first button; the usual text for the button set unless set
        /// </summary>
        public string Button1Text
        {
            get { return GetButtonText(0); }
            set { buttonTexts[0] = value; }
        }

        /// <summary>
        /// Text of the second button, if the button set has one
        /// </summary>
        public string Button2Text
        {
            get { return GetButtonText(1); }
            set { buttonTexts[1] = value; }
        }

        /// <summary>
        /// Text of the third button, if the button set has one
        /// </summary>
        public string Button3Text
        {
            get { return GetButtonText(2); }
            set { buttonTexts[2] = value; }
        }

        /// <summary>
        /// The icon shown left of the message
        /// </summary>
        public MessageBoxIcon MessageIcon
        {
            get { return messageIcon; }
            set { messageIcon = value; }
        }

        /// <summary>
        /// The button pressed by Enter
        /// </summary>
        public MessageBoxDefaultButton DefaultButton
        {
            get { return defaultButton; }
            set { defaultButton = value; }
        }

        /// <summary>
        /// If set, a checkbox lets the user add this tag to MsgBox.ShowAgainTags
        /// </summary>
        public string ShowAgainTag
        {
            get { return showAgainTag; }
            set { showAgainTag = value; }
        }

        /// <summary>
        /// Results of the buttons of the current button set, left to right
        /// </summary>
        private DialogResult[] GetButtonResults()
        {
            switch (buttonSet)
            {
                case MessageBoxButtons.OKCancel:
                    return new DialogResult[] { DialogResult.OK, DialogResult.Cancel };
                case MessageBoxButtons.AbortRetryIgnore:
                    return new DialogResult[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                case MessageBoxButtons.YesNoCancel:
                    return new DialogResult[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                case MessageBoxButtons.YesNo:
                    return new DialogResult[] { DialogResult.Yes, DialogResult.No };
                case MessageBoxButtons.RetryCancel:
                    return new DialogResult[] { DialogResult.Retry, DialogResult.Cancel };
                default:
                    return new DialogResult[] { DialogResult.OK };
            }
        }

        /// <summary>
        /// Text of the button at the given index, or null if the button set has no such button
        /// </summary>
        private string GetButtonText(int index)
        {
            DialogResult[] results = GetButtonResults();
            if (index >= results.Length)
                return null;
            if (buttonTexts[index] != null)
                return buttonTexts[index];
            switch (results[index])
            {
                case DialogResult.OK: return "OK";
                case DialogResult.Cancel: return "Cancel";
                case DialogResult.Abort: return "&Abort";
                case DialogResult.Retry: return "&Retry";
                case DialogResult.Ignore: return "&Ignore";
                case DialogResult.Yes: return "&Yes";
                default: return "&No";
            }
        }

        /// <summary>
        /// The text for the detail box: Detail, else the exception, else null
        /// </summary>
        private string GetDetailText()
        {
            if (detail != null)
                return detail;
            return exception != null ? exception.ToString() : null;
        }

        /// <summary>
        /// The system icon for MessageIcon, or null for none
        /// </summary>
        private Icon GetSystemIcon()
        {
            // Hand and Stop are Error, Exclamation is Warning and Asterisk is Information.
            switch (messageIcon)
            {
                case MessageBoxIcon.Error: return SystemIcons.Error;
                case MessageBoxIcon.Question: return SystemIcons.Question;
                case MessageBoxIcon.Warning: return SystemIcons.Warning;
                case MessageBoxIcon.Information: return SystemIcons.Information;
                default: return null;
            }
        }

        /// <summary>
        /// Applies the properties to the controls before the form is first shown
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            Icon icon = GetSystemIcon();
            iconBox.Image = icon != null ? icon.ToBitmap() : null;
            iconBox.Visible = icon != null;

            DialogResult[] results = GetButtonResults();
            CancelButton = null;
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].Visible = i < results.Length;
                if (i >= results.Length)
                    continue;
                buttons[i].DialogResult = results[i];
                buttons[i].Text = GetButtonText(i);
                if (results[i] == DialogResult.Cancel || results.Length == 1)
                    CancelButton = buttons[i];
            }
            int defaultIndex = defaultButton == MessageBoxDefaultButton.Button3 ? 2
                : defaultButton == MessageBoxDefaultButton.Button2 ? 1 : 0;
            defaultIndex = Math.Min(defaultIndex, results.Length - 1);
            AcceptButton = buttons[defaultIndex];
            ActiveControl = buttons[defaultIndex];

            showAgainBox.Visible = showAgainTag != null;
            detailBox.Text = GetDetailText();

            LayoutDialog();
            // without an owner there is no parent to centre on
            if (Owner == null)
                StartPosition = FormStartPosition.CenterScreen;
            base.OnLoad(e);
        }

        /// <summary>
        /// Places the controls and sizes the form to fit them
        /// </summary>
        private void LayoutDialog()
        {
            bool hasDetail = !string.IsNullOrEmpty(GetDetailText());
            bool showDetail = hasDetail && detailExpanded;
            bool showDetailButton = hasDetail && detailButtonVisible;
            int buttonCount = GetButtonResults().Length;
            detailButton.Visible = showDetailButton;
            detailButton.Text = detailExpanded ? "&Details <<" : "&Details >>";
            detailBox.Visible = showDetail;

            // icon and message side by side
            int x = Gap;
            int iconHeight = 0;
            if (iconBox.Image != null)
            {
                iconBox.SetBounds(Gap, Gap, 32, 32);
                x += 32 + Gap;
                iconHeight = 32;
            }
            Size textSize = TextRenderer.MeasureText(Message, messageLabel.Font,
                new Size(MessageWidth, 0), TextFormatFlags.WordBreak | TextFormatFlags.NoPrefix);
            int textHeight = Math.Max(textSize.Height, iconHeight);
            messageLabel.SetBounds(x, Gap, textSize.Width + 4, textHeight);
            int width = x + textSize.Width + 4 + Gap;
            int y = Gap + textHeight + Gap;

            if (showAgainTag != null)
            {
                Size boxSize = showAgainBox.PreferredSize;
                showAgainBox.SetBounds(x, y, boxSize.Width, boxSize.Height);
                width = Math.Max(width, x + boxSize.Width + Gap);
                y += boxSize.Height + Gap;
            }

            // buttons on the right, the details button on the left
            int rowWidth = 0;
            int[] buttonWidths = new int[buttons.Length];
            for (int i = 0; i < buttonCount; i++)
            {
                buttonWidths[i] = GetButtonWidth(buttons[i]);
                rowWidth += buttonWidths[i] + (rowWidth > 0 ? Gap / 2 : 0);
            }
            int detailButtonWidth = GetButtonWidth(detailButton);
            if (showDetailButton)
                rowWidth += detailButtonWidth + Gap;
            width = Math.Max(width, Gap + rowWidth + Gap);
            if (showDetail)
                width = Math.Max(width, Gap + DetailWidth + Gap);

            detailButton.SetBounds(Gap, y, detailButtonWidth, ButtonHeight);
            int right = width - Gap;
            for (int i = buttonCount - 1; i >= 0; i--)
            {
                buttons[i].SetBounds(right - buttonWidths[i], y, buttonWidths[i], ButtonHeight);
                right -= buttonWidths[i] + Gap / 2;
            }
            y += ButtonHeight + Gap;

            if (showDetail)
            {
                detailBox.SetBounds(Gap, y, width - 2 * Gap, DetailHeight);
                y += DetailHeight + Gap;
            }

            ClientSize = new Size(width, y);
        }

        /// <summary>
        /// Width that fits the button's text
        /// </summary>
        private int GetButtonWidth(Button button)
        {
            return Math.Max(ButtonWidth, TextRenderer.MeasureText(button.Text, button.Font).Width + 16);
        }

        /// <summary>
        /// Expands or collapses the detail
        /// </summary>
        private void OnDetailClick(object sender, EventArgs e)
        {
            DetailExpanded = !detailExpanded;
        }

        /// <summary>
        /// Adds the show-again tag to the host's list if the user ticked the checkbox
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (showAgainTag != null && showAgainBox.Checked && MsgBox.ShouldShowAgain(showAgainTag))
            {
                string tags = MsgBox.ShowAgainTags;
                MsgBox.ShowAgainTags = string.IsNullOrEmpty(tags) ? showAgainTag : tags + "," + showAgainTag;
                if (MsgBox.ApplicationSettings != null)
                    MsgBox.ApplicationSettings.Save();
            }
            base.OnFormClosed(e);
        }
    }
}
