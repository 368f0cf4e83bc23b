using System.IO;
using System.Text;

namespace mxLaserDevice
{
    /// <summary>
    /// Texte der Gerätemeldungen. In einer Sprachdatei folgen sie auf
    /// die 49 Zeilen des Formulars, in der Reihenfolge der Felder.
    /// </summary>
    public class StringResources
    {
        private const int FORM_LINES = 49;

        public string SEARCH_AT = "Suche an {0}";
        public string DEVICE_FOUND = "Gefunden: {0}";
        public string CONNECTED = "Verbunden";
        public string DISCONNECTED = "Getrennt";
        public string CONNECTION_LOST = "Verbindung verloren";
        public string PORT_ERROR = "Schnittstelle nicht verfügbar: {0}";

        /// <summary>
        /// Ersetzt die Texte durch die Zeilen der Datei, die auf die
        /// Zeilen des Formulars folgen. Eine fehlende Datei ändert nichts.
        /// </summary>
        public void load(string fileName)
        {
            if (!File.Exists(fileName)) return;
            string[] lines = File.ReadAllLines(fileName, Encoding.Default);
            for (int i = FORM_LINES; i < lines.Length; i++)
            {
                switch (i - FORM_LINES)
                {
                    case 0: SEARCH_AT = lines[i]; break;
                    case 1: DEVICE_FOUND = lines[i]; break;
                    case 2: CONNECTED = lines[i]; break;
                    case 3: DISCONNECTED = lines[i]; break;
                    case 4: CONNECTION_LOST = lines[i]; break;
                    case 5: PORT_ERROR = lines[i]; break;
                }
            }
        }
    }
}
