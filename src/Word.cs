/*
 * A dictionary entry holding its main word and word forms, grammatical details, Musnad spelling,
 * translations in three languages, an example and a sort order.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace M_ArabicMusnad_Dictionary
{
    public class Word : INotifyPropertyChanged
    {
        public string mainWordLt { get; set; }
        public string mainWordAr { get; set; }

        public string wordLt { get; set; }
        public string wordAr { get; set; }
        public string type { get; set; }
        public string grammer { get; set; }
        public string gender { get; set; }
        public string more { get; set; }
        public string musnad { get; set; }
        public string english { get; set; }
        public string arabic { get; set; }
        public string german { get; set; }

        public int id { get; set; }
        public int order { get; set; }

        private bool p_selected = false;
        /// <summary>
        /// Only this property notifies listeners, so a list can show a selection change at once;
        /// changes to the other fields are not reported to bindings.
        /// </summary>
        public bool isSelected
        {
            get
            {
                return this.p_selected;
            }
            set
            {
                this.p_selected = value;
                this.OnPropertyChanged("isSelected");
            }

        }

        public string example { get; set; }

        /// <summary>
        /// Public so that code outside the class can raise a notification, for instance after
        /// changing a field whose setter does not notify.
        /// </summary>
        public void OnPropertyChanged([CallerMemberName] string property = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(property));
        }

        public event PropertyChangedEventHandler? PropertyChanged;
    }
}
