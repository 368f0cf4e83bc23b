/*
 * Holds the user-interface strings. Each field starts with the compiled resource value, and load
 * can replace them from a plain text file holding one string per line in a fixed order. Callers
 * create an instance and call load with a file path; if the file does not exist, every default
 * stays in place.
 */
using System.Text;
using System.IO;
using mxLaserForm.Properties;

namespace mxLaserForm
{
    /// <summary>
    /// These are instance fields, so each instance is loaded on its own; an instance that load was
    /// never called on keeps the compiled defaults.
    /// </summary>
    public class StringResources
    {
        /// <summary>
        /// Maps each file line to a field by position: the first line sets CANCEL, the second
        /// CONNECT_TO_PORT, and so on up to the forty-ninth, which sets YES. A shorter file
        /// overrides only its leading strings and keeps resource defaults for the rest. Inserting a
        /// new string in the middle of the cases shifts every later string in existing files.
        /// </summary>
        public void load(string fileName)
        {
            // File.Exists returns false for null, empty or inaccessible paths as well, so those
            // cases also keep the defaults without an error.
            if (!File.Exists(fileName)) return;

            // Encoding.Default is the system's active code page on .NET Framework. A file without
            // a byte order mark is decoded with it, so non-ASCII text must be saved in that code
            // page.
            StreamReader sr = new StreamReader(fileName, Encoding.Default);
            // Every case reads exactly one line and i grows once per iteration, so i always equals
            // the zero-based line index; an empty line sets its field to an empty string.
            for (int i = 0; !sr.EndOfStream; i++)
            {
                switch(i)
                {
                    case 0: CANCEL = sr.ReadLine(); break;
                    case 1: CONNECT_TO_PORT = sr.ReadLine(); break;
                    case 2: CONNECTION_CHECK_AT = sr.ReadLine(); break;
                    case 3: DATA_QUERY = sr.ReadLine(); break;
                    case 4: DEVICE_CONNECT = sr.ReadLine(); break;
                    case 5: DEVICE_DISCONNECT = sr.ReadLine(); break;
                    case 6: DEVICES = sr.ReadLine(); break;
                    case 7: DEVICES_NONE = sr.ReadLine(); break;
                    case 8: DISTANCE = sr.ReadLine(); break;
                    case 9: ERROR_LOAD_SETTINGS = sr.ReadLine(); break;
                    case 10: ERROR_LOAD_SETTINGS_XML = sr.ReadLine(); break;
                    case 11: ERROR_SAVE_PROTOCOL = sr.ReadLine(); break;
                    case 12: ERROR_SAVE_SETTINGS = sr.ReadLine(); break;
                    case 13: IMAGES_DEFAULT_KEY = sr.ReadLine(); break;
                    case 14: INFO_SAVE_SETTINGS = sr.ReadLine(); break;
                    case 15: LASER_DEVICES = sr.ReadLine(); break;
                    case 16: LOAD_SETTINGS = sr.ReadLine(); break;
                    case 17: MESSAGE = sr.ReadLine(); break;
                    case 18: MESSAGE_DEVICE = sr.ReadLine(); break;
                    case 19: MESSAGE_TIME = sr.ReadLine(); break;
                    case 20: MESSAGE_TYPE = sr.ReadLine(); break;
                    case 21: MI_EXIT = sr.ReadLine(); break;
                    case 22: MI_HIDE = sr.ReadLine(); break;
                    case 23: MI_SHOW = sr.ReadLine(); break;
                    case 24: NAME = sr.ReadLine(); break;
                    case 25: NN = sr.ReadLine(); break;
                    case 26: NO = sr.ReadLine(); break;
                    case 27: NO_DEVICES_FOUND = sr.ReadLine(); break;
                    case 28: OK = sr.ReadLine(); break;
                    case 29: PROTOCOL_DATA_FILENAME = sr.ReadLine(); break;
                    case 30: PROTOCOL_DATA_TITLE = sr.ReadLine(); break;
                    case 31: PROTOCOL_MESSAGE_FILENAME = sr.ReadLine(); break;
                    case 32: PROTOCOL_MESSAGE_TITLE = sr.ReadLine(); break;
                    case 33: SAVE_PROTOCOL = sr.ReadLine(); break;
                    case 34: SAVE_SETTINGS = sr.ReadLine(); break;
                    case 35: SEARCH = sr.ReadLine(); break;
                    case 36: SEARCH_DEVICES = sr.ReadLine(); break;
                    case 37: SEARCH_DEVICES_AT = sr.ReadLine(); break;
                    case 38: SEND_START = sr.ReadLine(); break;
                    case 39: SEND_STOP = sr.ReadLine(); break;
                    case 40: SETTINGS_KEYBOARD_LAYOUT = sr.ReadLine(); break;
                    case 41: SETTINGS_NEW_COM = sr.ReadLine(); break;
                    case 42: SETTINGS_NEW_CONFIG = sr.ReadLine(); break;
                    case 43: SETTINGS_PREFERRED_COM = sr.ReadLine(); break;
                    case 44: SETTINGS_PROTOCOL_LAYOUT = sr.ReadLine(); break;
                    case 45: SETTINGS_PROTOCOL_NEW = sr.ReadLine(); break;
                    case 46: STOP = sr.ReadLine(); break;
                    case 47: TRAY_ICON_CAPTION = sr.ReadLine(); break;
                    // Case 48 is the last mapped index, so a file needs 49 lines to replace every
                    // string.
                    case 48: YES = sr.ReadLine(); break;
                    // Lines past the forty-ninth are still read, so the loop keeps moving toward
                    // end of stream and the extra lines are ignored.
                    default: sr.ReadLine(); break;
                }
            }
            sr.Close();
        }

        /// <summary>
        /// Field initializers run before load can be called, so every string holds its resource
        /// value until a file line overrides it; the field order here follows the case order in
        /// load.
        /// </summary>
        public string CANCEL            = Resources.CANCEL;
        public string CONNECT_TO_PORT   = Resources.CONNECT_TO_PORT;
        public string CONNECTION_CHECK_AT = Resources.CONNECTION_CHECK_AT;
        public string DATA_QUERY        = Resources.DATA_QUERY;
        public string DEVICE_CONNECT    = Resources.DEVICE_CONNECT;
        public string DEVICE_DISCONNECT = Resources.DEVICE_DISCONNECT;
        public string DEVICES           = Resources.DEVICES;
        public string DEVICES_NONE      = Resources.DEVICES_NONE;
        public string DISTANCE          = Resources.DISTANCE;
        public string ERROR_LOAD_SETTINGS = Resources.ERROR_LOAD_SETTINGS;
        public string ERROR_LOAD_SETTINGS_XML = Resources.ERROR_LOAD_SETTINGS_XML;
        public string ERROR_SAVE_PROTOCOL = Resources.ERROR_SAVE_PROTOCOL;
        public string ERROR_SAVE_SETTINGS = Resources.ERROR_SAVE_SETTINGS;
        public string IMAGES_DEFAULT_KEY  = Resources.IMAGES_DEFAULT_KEY;
        public string INFO_SAVE_SETTINGS  = Resources.INFO_SAVE_SETTINGS;
        public string LASER_DEVICES       = Resources.LASER_DEVICES;
        public string LOAD_SETTINGS       = Resources.LOAD_SETTINGS;
        public string MESSAGE             = Resources.MESSAGE;
        public string MESSAGE_DEVICE      = Resources.MESSAGE_DEVICE;
        public string MESSAGE_TIME        = Resources.MESSAGE_TIME;
        public string MESSAGE_TYPE        = Resources.MESSAGE_TYPE;
        public string MI_EXIT             = Resources.MI_EXIT;
        public string MI_HIDE             = Resources.MI_HIDE;
        public string MI_SHOW             = Resources.MI_SHOW;
        public string NAME                = Resources.NAME;
        public string NN                  = Resources.NN;
        public string NO                  = Resources.NO;
        public string NO_DEVICES_FOUND    = Resources.NO_DEVICES_FOUND;
        public string OK                  = Resources.OK;
        public string PROTOCOL_DATA_FILENAME = Resources.PROTOCOL_DATA_FILENAME;
        public string PROTOCOL_DATA_TITLE    = Resources.PROTOCOL_DATA_TITLE;
        public string PROTOCOL_MESSAGE_FILENAME = Resources.PROTOCOL_MESSAGE_FILENAME;
        public string PROTOCOL_MESSAGE_TITLE    = Resources.PROTOCOL_MESSAGE_TITLE;
        public string SAVE_PROTOCOL       = Resources.SAVE_PROTOCOL;
        public string SAVE_SETTINGS       = Resources.SAVE_SETTINGS;
        public string SEARCH              = Resources.SEARCH;
        public string SEARCH_DEVICES      = Resources.SEARCH_DEVICES;
        public string SEARCH_DEVICES_AT   = Resources.SEARCH_DEVICES_AT;
        public string SEND_START          = Resources.SEND_START;
        public string SEND_STOP           = Resources.SEND_STOP;
        public string SETTINGS_KEYBOARD_LAYOUT = Resources.SETTINGS_KEYBOARD_LAYOUT;
        public string SETTINGS_NEW_COM         = Resources.SETTINGS_NEW_COM;
        public string SETTINGS_NEW_CONFIG      = Resources.SETTINGS_NEW_CONFIG;
        public string SETTINGS_PREFERRED_COM   = Resources.SETTINGS_PREFERRED_COM;
        public string SETTINGS_PROTOCOL_LAYOUT = Resources.SETTINGS_PROTOCOL_LAYOUT;
        public string SETTINGS_PROTOCOL_NEW    = Resources.SETTINGS_PROTOCOL_NEW;
        public string STOP                = Resources.STOP;
        public string TRAY_ICON_CAPTION   = Resources.TRAY_ICON_CAPTION;
        public string YES                 = Resources.YES;



    }
}
