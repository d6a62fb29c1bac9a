/*
 * Holds the app-wide user settings. Only the language code raises a change notification, so
 * bindings refresh when it changes; the start flag, start page and the two index values are plain
 * properties that report nothing.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace M_ArabicMusnad_Dictionary
{
    public class AppSettings: INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged([CallerMemberName] string property = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(property));
        }

        private string p_sprache;
        public string sprache {
            get
            {
                return this.p_sprache;
            }
            set
            {
                // The event is raised after the value is stored, so listeners read the new code.
                this.p_sprache = value;
                this.OnPropertyChanged("sprache");
            }
                }
        public bool firstStart { get; set; }
        public string startPage { get ; set; }
        public int aktRubrik { get; set; }
        public int aktBild { get; set; }
    }
}
