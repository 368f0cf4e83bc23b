/*
 * Defines a tray menu item whose Click reports the form given at construction: the base MenuItem
 * click is forwarded through TrayiconMenuItem_Click to a new Click event carrying that form in
 * TrayiconMenuItemEventArgs.
 */
using System;
using System.Windows.Forms;
using mxLaserSettings;

namespace mxLaserForm
{
    // argument for delegates
    public class TrayiconMenuItemEventArgs : EventArgs
    {
        private Form _form;
        public Form Form
        {
            get { return _form; }
            set { _form = value; }
        }

        public TrayiconMenuItemEventArgs(Form form)
        {
            _form = form;
        }
    }


    public delegate void TrayiconMenuItemEventHandler(object sender, TrayiconMenuItemEventArgs e);

    public class TrayiconMenuItem : MenuItem
    {
        private Form _parent;

        /// <summary>
        /// The new modifier only hides MenuItem.Click; code that subscribes through a MenuItem
        /// reference attaches to the base event and receives plain EventArgs without the form.
        /// </summary>
        public new event TrayiconMenuItemEventHandler Click;

        public TrayiconMenuItem(Form parent)
        {
            _parent = parent;

            base.Click += new EventHandler(TrayiconMenuItem_Click);
        }

        public void TrayiconMenuItem_Click(object sender, EventArgs e)
        {
            if (Click != null)
                Click(sender, new TrayiconMenuItemEventArgs(_parent));
        }
    }
}
