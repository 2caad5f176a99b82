/*
 * Shows modal message boxes, each built on its own MsgBoxForm, with every instance property
 * passing straight through to that form, so a MsgBox keeps no state of its own. The static Show,
 * Ask and ShowAndLog overloads only fill in defaults, and all of them end in the nine-argument
 * Show, which makes a fresh MsgBox, copies every argument onto it and shows it modally. ShowAndLog
 * first unwraps reflection wrappers around the exception, picks a text and logs it before showing
 * an error box. The show-again list lives in host settings shared by every instance, so the host
 * must assign ApplicationSettings first, and callers must ask ShouldShowAgain themselves because
 * Show never checks it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using EnterpriseDT.Util.Debug;

namespace EnterpriseDT.Util
{

    /// <summary>
    /// Represents a message box which may be used in script code and is very similar to 
    /// the <c>System.Windows.Forms.MessageBox</c> class.
    /// </summary>
    public class MsgBox
    {
        /// <summary>
        /// Static logger used only by the ShowAgainTags setter; the ShowAndLog methods take a
        /// parameter also called log, which hides this field inside them.
        /// </summary>
        private static Logger log = Logger.GetLogger("MsgBox");

        /// <summary>
        /// The form of this message box
        /// </summary>
        private MsgBoxForm form;        

        /// <summary>
        /// Application settings instance as supplied by the host application.
        /// For show-again feature.
        /// </summary>
        private static System.Configuration.ApplicationSettingsBase appSettings = null;

        /// <summary>
        /// Creates a message box with its form
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MsgBox()
        {
            // Each MsgBox gets its own form, so the static helpers, which create a new MsgBox per
            // call, never carry a title, buttons or detail over from one dialog to the next.
            form = new MsgBoxForm();
        }

        /// <summary>
        /// Application settings instance as supplied by the host application.
        /// For show-again feature.
        /// </summary>
        public static System.Configuration.ApplicationSettingsBase ApplicationSettings
        {
            // The host's settings object itself is kept, not a copy, so later changes the host
            // makes to it are seen by ShowAgainTags.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get 
            {
                return appSettings;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                appSettings = value;
            }
        }

        /// <summary>
        /// The text that appears in the message body of this message box
        /// </summary>
        public string Text
        {
            // Stored on the form as its message; SetText is the formatting alternative to
            // assigning this directly.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return form.Message; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { form.Message = value; }
        }

        /// <summary>
        /// The text that appears in the details body of this message box
        /// </summary>
        public string Detail
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return form.Detail; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { form.Detail = value; }
        }

        /// <summary>
        /// Whether the detail button is expanded or not
        /// </summary>
        public bool DetailExpanded
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return form.DetailExpanded; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { form.DetailExpanded = value; }
        }

        /// <summary>
        /// Whether the detail button is visible or not
        /// </summary>
        public bool DetailButtonVisible
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return form.DetailButtonVisible; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { form.DetailButtonVisible = value; }
        }

        /// <summary>
        /// An exception to be described as the reason for the message
        /// </summary>
        public Exception Exception
        {
            // The exception-based ShowAndLog overloads pass the already unwrapped exception here,
            // while the details overload leaves it null and uses Detail instead.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return form.Exception; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { form.Exception = value; }
        }

        /// <summary>
        /// The text that appears in the title bar of this message box
        /// </summary>
        public string Title
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return form.Caption; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { form.Caption = value; }
        }

        /// <summary>
        /// The buttons that appear on this message box.  Default value is OK.
        /// </summary>
        public MessageBoxButtons Buttons
        {
            // The Ask helpers set YesNo here and compare the result with DialogResult.Yes; the
            // Show overloads without a buttons argument use OK.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return form.Buttons; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { form.Buttons = value; }
        }

        /// <summary>
        /// The text that appears in the first button of this message box
        /// </summary>
        public string Button1Text
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return form.Button1Text; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { form.Button1Text = value; }
        }

        /// <summary>
        /// The text that appears in the second button (if visible) of this 
        /// message box
        /// </summary>
        public string Button2Text
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return form.Button2Text; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { form.Button2Text = value; }
        }

        /// <summary>
        /// The text that appears in the third button (if visible) of this 
        /// message box
        /// </summary>
        public string Button3Text
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return form.Button3Text; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { form.Button3Text = value; }
        }

        /// <summary>
        /// The icon to appear on this message box
        /// </summary>
        public MessageBoxIcon Icon
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return form.MessageIcon; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { form.MessageIcon = value; }
        }

        /// <summary>
        /// The default button on this message box
        /// </summary>
        public MessageBoxDefaultButton DefaultButton
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return form.DefaultButton; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { form.DefaultButton = value; }
        }

        /// <summary>
        /// If this is set, the message box will show a checkbox
        /// asking the user whether the messages should be shown 
        /// again or not.
        /// </summary>
        public string ShowAgainTag
        {
            // Only stores the tag on the form; nothing in this class compares it with
            // ShowAgainTags, which is what ShouldShowAgain does.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return form.ShowAgainTag; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { form.ShowAgainTag = value; }
        }

        /// <summary>
        /// Get/set the show-again tags from the appSettings. This is a comma-separated
        /// list of show-again tags.
        /// </summary>
        public static string ShowAgainTags
        {
            // Reads the setting by the exact name "ShowAgainTags", so the host's settings class
            // must define a string setting with that name.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Without host settings the list is treated as empty, so ShouldShowAgain finds no
                // non-empty tag in it and shows every tagged message.
                if (appSettings == null)
                    return "";
                return (string) appSettings["ShowAgainTags"];
            }
            // Replaces the whole comma-separated list rather than adding to it; a caller adding a
            // tag must read the list, join the new tag and write it back, so "intro" plus "ports"
            // becomes "intro,ports".
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Assigning through the indexer changes the in-memory value; writing it to disk
                // takes a Save call on the settings object. Without settings the new value is lost
                // and only an error is logged.
                if (appSettings != null)
                    appSettings["ShowAgainTags"] = value;
                else
                    log.Error("MsgBox,ApplicationSettings not set so show-again feature not working");
            }
        }

        /// <summary>
        /// Sets the text using the formatting options specified in
        /// <c>String.Format()</c>
        /// </summary>
        /// <param name="messageFormat"></param> 
        /// <param name="messageArgs"></param> 
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetText(string messageFormat, params object[] messageArgs)
        {
            // Formats only when at least one argument is given, so a plain message containing
            // braces is used verbatim instead of going through String.Format. SetText("{0} files",
            // 3) gives "3 files"; SetText("use {x}") keeps "use {x}", where String.Format would
            // reject the unmatched placeholder.
            Text = (messageArgs != null && messageArgs.Length > 0) ?
                String.Format(messageFormat, messageArgs) : messageFormat;
        }

        /// <summary>
        /// Shows a modal form
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DialogResult ShowDialog()
        {
            // Same as passing a null owner to the overload below.
            return ShowDialog(null);
        }

        /// <summary>
        /// Shows a modal form as a child of the given parent
        /// </summary>
        /// <param name="parent"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DialogResult ShowDialog(IWin32Window parent)
        {
            // Blocks until the form closes and returns the DialogResult it closed with; everything
            // set on the properties beforehand decides what the user sees.
            return form.ShowDialog(parent);
        }

        /// <summary>
        /// Asks the user a question.  
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="text"></param>
        /// <param name="title"></param>
        /// <param name="buttons"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DialogResult Ask(IWin32Window owner, 
                                       string text, 
                                       string title, 
                                       MessageBoxButtons buttons)
        {
            // Keeps the caller's buttons but makes the first one the default.
            return Ask(owner, text, title, buttons, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Asks the user a question.  
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="text"></param>
        /// <param name="title"></param>
        /// <param name="buttons"></param>
        /// <param name="defaultButton"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DialogResult Ask(IWin32Window owner, string text, 
                                       string title, MessageBoxButtons buttons,
                                       MessageBoxDefaultButton defaultButton)
        {
            // A new MsgBox per call; the raw DialogResult is returned, so with YesNoCancel the
            // caller can tell all three answers apart, unlike the bool overloads below.
            MsgBox msgBox = new MsgBox();
            msgBox.Title = title;
            msgBox.Text = text;
            msgBox.Icon = MessageBoxIcon.Question;
            msgBox.Buttons = buttons;
            msgBox.DefaultButton = defaultButton;
            using (msgBox.form)
                return msgBox.ShowDialog(owner);
        }

        /// <summary>
        /// Asks the user a question and returns <c>true</c> if yes is pressed, and <c>false</c>
        /// if no or cancel are pressed.
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="text"></param>
        /// <param name="title"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Ask(IWin32Window owner, string text, string title)
        {
            // Fixed to Yes/No with Yes as the default; any result other than Yes gives false.
            MsgBox msgBox = new MsgBox();
            msgBox.Title = title;
            msgBox.Text = text;
            msgBox.Icon = MessageBoxIcon.Question;
            msgBox.Buttons = MessageBoxButtons.YesNo;
            msgBox.DefaultButton = MessageBoxDefaultButton.Button1;
            using (msgBox.form)
                return msgBox.ShowDialog(owner) == DialogResult.Yes;
        }

        /// <summary>
        /// Asks the user a question and returns <c>true</c> if yes is pressed, and <c>false</c>
        /// if no or cancel are pressed.
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="text"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Ask(IWin32Window owner, string text)
        {
            // Same as the three-argument Ask except that Title is never set, so the caption is
            // whatever the new form starts with.
            MsgBox msgBox = new MsgBox();
            msgBox.Text = text;
            msgBox.Icon = MessageBoxIcon.Question;
            msgBox.Buttons = MessageBoxButtons.YesNo;
            msgBox.DefaultButton = MessageBoxDefaultButton.Button1;
            using (msgBox.form)
                return msgBox.ShowDialog(owner) == DialogResult.Yes;
        }

        /// <summary>
        /// Show an error message from an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Show(IWin32Window owner, Exception e)
        {
            // Passes no logger, so nothing is logged; the exception is only unwrapped and shown.
            ShowAndLog(owner, e, null);
        }

        /// <summary>
        /// Show an error message from an exception, with a given logger.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ShowAndLog(IWin32Window owner, Exception e, Logger log)
        {
            // No text given, so the shown text is built from the exception in the five-argument
            // overload.
            ShowAndLog(owner, null, e, log);
        }

        /// <summary>
        /// Show an error message with given text and exception, with a given logger.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ShowAndLog(IWin32Window owner, string text, Exception e, Logger log)
        {
            // No title given, so the error box keeps the new form's starting caption.
            ShowAndLog(owner, text, null, e, log);
        }

        /// <summary>
        /// Show an error message with given text, title and exception, with a given logger.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ShowAndLog(IWin32Window owner, string text, string title, Exception e, Logger log)
        {
            // A method called through reflection arrives wrapped in TargetInvocationException,
            // possibly several layers deep, so the loop peels them until reaching one without an
            // inner exception; for example a wrapped IOException is shown and logged as the
            // IOException itself. Caller text always wins; otherwise the text becomes "Error: "
            // plus the exception's message, except for NullReferenceException, whose message would
            // mean nothing to a user, and in that case and when there is no exception at all a
            // fixed internal-error text is used.
            if (e != null)
            {            
                // unpick target invocation exceptions
                while (e is System.Reflection.TargetInvocationException && e.InnerException != null)
                    e = e.InnerException;

                // add exception message to user text if no text, 
                // unless it is a null pointer, because this is just confusing
                if (text == null && !(e is NullReferenceException))
                    text = "Error: " + e.Message;                
            }

            // use message as last effort
            if (text == null)
                text = "An internal error occurred.  Please send details to support@tellarel.com.";

            // Logs before the box appears, with the unwrapped exception, which may be null here,
            // and the final text; only the logger passed in is used, never the class's own.
            if (log != null)
                log.Error("Exception thrown ({0})", e, text);

            // Error boxes always get a single OK button, the error icon and the first button as
            // default, with the exception handed to the form and no detail text or show-again tag.
            Show(owner, text, title, MessageBoxButtons.OK, MessageBoxIcon.Error,            
                MessageBoxDefaultButton.Button1, e, null);
        }

        /// <summary>
        /// Show an error message, with the given text, title and details, logging
        /// to the given log.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ShowAndLog(IWin32Window owner, string text, 
                                      string title, string details, Logger log)
        {
            // Details are logged only when both a logger and details are given; the text itself is
            // not logged here.
            if (log != null && details != null)
                log.Error("Error details:\n" + details);

            // The text is passed as given, with no fallback, unlike the exception overloads; the
            // details string becomes the form's Detail and no exception is set.
            Show(owner, text, title, MessageBoxButtons.OK, MessageBoxIcon.Error,            
                 MessageBoxDefaultButton.Button1, null, details);
        }

        /// <summary>
        /// See <c>System.Windows.Forms.MessageBox</c> for this API which is similar
        /// to that class's API for <c>Show</c>.
        /// </summary>
        /// <param name="text"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DialogResult Show(string text)
        {
            // Show overloads without those arguments use no owner, OK buttons, the Information
            // icon and the first button as default; this one also sets no caption.
            return Show(null, text, null, MessageBoxButtons.OK,
                MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// See <c>System.Windows.Forms.MessageBox</c> for this API which is similar
        /// to that class's API for <c>Show</c>.
        /// </summary>
        /// <param name="text"></param>
        /// <param name="caption"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DialogResult Show(string text, string caption)
        {
            // Same defaults as the text-only overload, plus a caption.
            return Show(null, text, caption, MessageBoxButtons.OK,
                MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// See <c>System.Windows.Forms.MessageBox</c> for this API which is similar
        /// to that class's API for <c>Show</c>.
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="text"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DialogResult Show(IWin32Window owner, string text)
        {
            // Same defaults, shown with the given owner window.
            return Show(owner, text, null, MessageBoxButtons.OK,
                MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// See <c>System.Windows.Forms.MessageBox</c> for this API which is similar
        /// to that class's API for <c>Show</c>.
        /// </summary>
        /// <param name="text"></param>
        /// <param name="caption"></param>
        /// <param name="buttons"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            // Caller chooses the buttons; the icon stays Information and the first button is the
            // default.
            return Show(null, text, caption, buttons, MessageBoxIcon.Information, 
                MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// See <c>System.Windows.Forms.MessageBox</c> for this API which is similar
        /// to that class's API for <c>Show</c>.
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="text"></param>
        /// <param name="caption"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DialogResult Show(IWin32Window owner, string text, 
                                        string caption)
        {
            // Owner and caption given; one OK button with the Information icon.
            return Show(owner, text, caption, 
                 MessageBoxButtons.OK, MessageBoxIcon.Information, 
                 MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// See <c>System.Windows.Forms.MessageBox</c> for this API which is similar
        /// to that class's API for <c>Show</c>.
        /// </summary>
        /// <param name="text"></param>
        /// <param name="caption"></param>
        /// <param name="buttons"></param>
        /// <param name="icon"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DialogResult Show(string text, string caption, 
                                        MessageBoxButtons buttons, 
                                        MessageBoxIcon icon)
        {
            // Caller chooses buttons and icon; no owner, first button as default.
            return Show(null, text, caption, buttons, icon, 
                MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// See <c>System.Windows.Forms.MessageBox</c> for this API which is similar
        /// to that class's API for <c>Show</c>.
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="text"></param>
        /// <param name="caption"></param>
        /// <param name="buttons"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DialogResult Show(IWin32Window owner, string text, 
                          string caption, MessageBoxButtons buttons)
        {
            // Owner, caption and buttons given; the icon stays Information.
            return Show(owner, text, caption, buttons, MessageBoxIcon.Information, 
                MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Allows message to be displayed with checkbox to allow
        /// showing the same message next time.
        /// </summary>
        /// <param name="text"></param>
        /// <param name="caption"></param>
        /// <param name="icon"></param>
        /// <param name="showAgainTag"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DialogResult Show(string text, string caption, 
                              MessageBoxIcon icon, string showAgainTag)
        {
            // Goes straight to the full overload with OK, no exception and no detail; the tag is
            // only placed on the form and does not by itself stop the box from appearing.
            return Show(null, text, caption, MessageBoxButtons.OK, icon, 
                MessageBoxDefaultButton.Button1, null, null, showAgainTag);            
        }

        /// <summary>
        /// Allows message to be displayed with checkbox to allow
        /// showing the same message next time.
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="text"></param>
        /// <param name="caption"></param>
        /// <param name="icon"></param>
        /// <param name="showAgainTag"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DialogResult Show(IWin32Window owner, string text, string caption,
                                        MessageBoxIcon icon, string showAgainTag)
        {
            // As the overload above, but shown with the given owner window.
            return Show(owner, text, caption, MessageBoxButtons.OK, icon, 
                MessageBoxDefaultButton.Button1, null, null, showAgainTag);            
        }

        /// <summary>
        /// See <c>System.Windows.Forms.MessageBox</c> for this API which is similar
        /// to that class's API for <c>Show</c>.
        /// </summary>
        /// <param name="text"></param>
        /// <param name="caption"></param>
        /// <param name="buttons"></param>
        /// <param name="icon"></param>
        /// <param name="defaultButton"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DialogResult Show(string text, string caption, 
                                 MessageBoxButtons buttons, 
                                 MessageBoxIcon icon,
                                 MessageBoxDefaultButton defaultButton)
        {
            // No owner; everything else comes from the caller.
            return Show(null, text, caption, buttons, icon, defaultButton);
        }

        /// <summary>
        /// Allows showing with checkbox that can be marked to not show
        /// the same message again.
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="text"></param>
        /// <param name="caption"></param>
        /// <param name="buttons"></param>
        /// <param name="icon"></param>
        /// <param name="showAgainTag"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DialogResult Show(IWin32Window owner, string text, 
                                        string caption, MessageBoxButtons buttons, 
                                        MessageBoxIcon icon, string showAgainTag)
        {
            // Like the previous tagged overloads but with caller-chosen buttons; the first button
            // stays the default.
            return Show(owner, text, caption, buttons, icon, 
                MessageBoxDefaultButton.Button1, null, null, showAgainTag);
        }

        /// <summary>
        /// See <c>System.Windows.Forms.MessageBox</c> for this API which is similar
        /// to that class's API for <c>Show</c>.
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="text"></param>
        /// <param name="caption"></param>
        /// <param name="buttons"></param>
        /// <param name="icon"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DialogResult Show(IWin32Window owner, string text, 
                                        string caption, MessageBoxButtons buttons, 
                                        MessageBoxIcon icon)
        {
            // Caller chooses buttons and icon; the first button is the default.
            return Show(owner, text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// See <c>System.Windows.Forms.MessageBox</c> for this API which is similar
        /// to that class's API for <c>Show</c>.
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="text"></param>
        /// <param name="caption"></param>
        /// <param name="icon"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DialogResult Show(IWin32Window owner, string text, string caption, 
                                        MessageBoxIcon icon)
        {
            // A single OK button with the caller's icon.
            return Show(owner, text, caption, MessageBoxButtons.OK, icon, 
                MessageBoxDefaultButton.Button1);
        }


        /// <summary>
        /// See <c>System.Windows.Forms.MessageBox</c> for this API which is similar
        /// to that class's API for <c>Show</c>.
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="text"></param>
        /// <param name="caption"></param>
        /// <param name="buttons"></param>
        /// <param name="icon"></param>
        /// <param name="defaultButton"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DialogResult Show(IWin32Window owner, string text, string caption,
                                 MessageBoxButtons buttons, 
                                 MessageBoxIcon icon,
                                 MessageBoxDefaultButton defaultButton)
        {
            // No exception and no detail, so the form gets nulls for both.
            return Show(owner, text, caption, buttons, icon, defaultButton, null, null);
        }

        /// <summary>
        /// Show an error message with details.
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="text"></param>
        /// <param name="caption"></param>
        /// <param name="buttons"></param>
        /// <param name="icon"></param>
        /// <param name="defaultButton"></param>
        /// <param name="exception"></param>
        /// <param name="detail"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DialogResult Show(IWin32Window owner, string text, string caption, 
                                 MessageBoxButtons buttons, 
                                 MessageBoxIcon icon,
                                 MessageBoxDefaultButton defaultButton,
                                 Exception exception, string detail)
        {
            // Passes a null show-again tag, so boxes shown through here get no show-again choice
            // unless the form decides otherwise.
            return Show(owner, text, caption, buttons, icon,
                defaultButton, exception, detail, null);
        }


        /// <summary>
        /// Place complete message box capability here
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="text"></param>
        /// <param name="caption"></param>
        /// <param name="buttons"></param>
        /// <param name="icon"></param>
        /// <param name="defaultButton"></param>
        /// <param name="exception"></param>
        /// <param name="detail"></param>
        /// <param name="showAgainTag"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DialogResult Show(IWin32Window owner, string text, string caption,
                                 MessageBoxButtons buttons, 
                                 MessageBoxIcon icon,
                                 MessageBoxDefaultButton defaultButton,
                                 Exception exception,
                                 string detail, string showAgainTag)
        {
            // create the form
            MsgBox msgBox = new MsgBox();

            // set the properties
            msgBox.Text = text;
            // Every argument goes to its pass-through property and from there to the form; null
            // values are passed on as they are, not skipped.
            msgBox.Title = caption;
            msgBox.Buttons = buttons;
            msgBox.Icon = icon;
            msgBox.DefaultButton = defaultButton;
            msgBox.Exception = exception;            
            msgBox.Detail = detail;
            msgBox.ShowAgainTag = showAgainTag;
            // Blocks until the user closes the box and returns the form's DialogResult.
            using (msgBox.form)
                return msgBox.ShowDialog(owner);
        }

        /// <summary>
        /// Check whether the messages should be shown again
        /// or not via the show-again feature.
        /// </summary>
        /// <param name="showAgainTag"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ShouldShowAgain(string showAgainTag)
        {
            // A null tag means the message has no show-again choice, so it is always shown.
            if (showAgainTag == null)
                return true;
            // Read through the property, so missing host settings give an empty list rather than
            // an error.
            string tags = MsgBox.ShowAgainTags;
            // Split on commas with no trimming, so each entry must match the tag character for
            // character.
            foreach (string tag in tags.Split(','))
            {
                // Exact, case-sensitive comparison: with the list "intro,ports", tag "ports"
                // returns false, while "Ports" or a list written as "intro, ports" still returns
                // true.
                if (tag == showAgainTag)
                    return false;
            }
            // No entry matched, so the message should be shown.
            return true;
        }
    }
}
