/*
 * Pairs an inscription number with its hint text.
 */
namespace M_ArabicMusnad_Dictionary
{
    public class Inscription
    {
        public string number { get; set; }
        
        public string hints { get; set; }



    }
}
