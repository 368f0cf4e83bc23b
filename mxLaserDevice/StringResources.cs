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
        public string NO_ANSWER = "Keine Antwort";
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
            string[] texts = { SEARCH_AT, NO_ANSWER, DEVICE_FOUND, CONNECTED, DISCONNECTED, CONNECTION_LOST, PORT_ERROR };
            for (int i = 0; i < texts.Length && FORM_LINES + i < lines.Length; i++)
                texts[i] = lines[FORM_LINES + i];
            SEARCH_AT = texts[0];
            NO_ANSWER = texts[1];
            DEVICE_FOUND = texts[2];
            CONNECTED = texts[3];
            DISCONNECTED = texts[4];
            CONNECTION_LOST = texts[5];
            PORT_ERROR = texts[6];
        }
    }
}
