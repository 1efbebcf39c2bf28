// Stand-in for Office's command bars (Microsoft.Office.Core), which can't be had here: a command
// bar shows as a toolbar in its window, and its buttons raise Click.
using System.Windows.Forms;

namespace Microsoft.Office.Core
{
    public enum MsoBarPosition { msoBarTop }

    public enum MsoControlType { msoControlButton }

    public delegate void _CommandBarButtonEvents_ClickEventHandler(CommandBarButton Ctrl, ref bool CancelDefault);

    public class CommandBars
    {
        private readonly Control window;

        public CommandBars(Control window)
        {
            this.window = window;
        }

        /// <summary>
        /// This stub ignores Position, MenuBar and Temporary, unlike Office, which docks the bar by
        /// Position and removes a temporary bar when the application closes.
        /// </summary>
        public CommandBar Add(object Name, object Position, object MenuBar, object Temporary)
        {
            CommandBar bar = new CommandBar();
            bar.Strip.Text = (string)Name;
            window.Controls.Add(bar.Strip);
            return bar;
        }
    }

    public class CommandBar
    {
        public readonly ToolStrip Strip = new ToolStrip();

        public CommandBar()
        {
            Controls = new CommandBarControls(Strip);
        }

        public CommandBarControls Controls { get; private set; }

        public void Delete()
        {
            Strip.Dispose();
        }
    }

    public class CommandBarControls
    {
        private readonly ToolStrip strip;

        public CommandBarControls(ToolStrip strip)
        {
            this.strip = strip;
        }

        /// <summary>
        /// Type and Before are ignored: the result is always a button appended last, unlike Office.
        /// </summary>
        public CommandBarButton Add(object Type, object Id, object Parameter, object Before, object Temporary)
        {
            CommandBarButton button = new CommandBarButton();
            strip.Items.Add(button.Button);
            return button;
        }
    }

    public class CommandBarButton
    {
        public readonly ToolStripButton Button = new ToolStripButton();

        public CommandBarButton()
        {
            Button.Click += delegate
            {
                bool cancelDefault = false;
                if (Click != null) { Click(this, ref cancelDefault); }
            };
        }

        public string Caption
        {
            get { return Button.Text; }
            set { Button.Text = value; }
        }

        public string TooltipText
        {
            get { return Button.ToolTipText; }
            set { Button.ToolTipText = value; }
        }

        public event _CommandBarButtonEvents_ClickEventHandler Click;
    }
}
