/*
 * Holds one learnable item: its id, its text, an activation flag and its counts of right and wrong
 * answers.
 */
namespace M_ArabicMusnad_Dictionary.Classes
{
    public class LernElement
    {
        public int wID { get; set; }
        public string cuneiform { get; set; }
        public string name { get; set; }
        public string imageath { get; set; }
        /// <summary>
        /// When a quiz question is built, only elements with aktiv true are drawn as the solution.
        /// </summary>
        public bool aktiv { get; set; }
        public int anzRichtig { get; set; }
        public int anzFalsch { get; set; }
        public bool zuLetzt { get; set; }

        public LernElement() { }

        /// <summary>
        /// A new element starts inactive, with both counters at zero.
        /// </summary>
        public LernElement(int id, string eCuneiform, string eName, string eMeaning)
        {
            this.wID = id;
            this.cuneiform = eCuneiform;
            this.name = eName;
            this.aktiv = false;
            this.anzRichtig = 0;
            this.anzFalsch = 0;
            this.zuLetzt = false;
        }
    }
}
