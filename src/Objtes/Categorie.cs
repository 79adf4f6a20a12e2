/*
 * Holds a category as an id and label pair; getCoupleCategorie returns both in a new two-element
 * array, id first, label second.
 */
namespace VelmeTia.Objtes
{
    public class Categorie
    {
        public string id;
        public string libelle;

        public Categorie() { }
        public Categorie(string id, string libelle)
        {
            this.id = id;
            this.libelle = libelle;
        }
        public string[] getCoupleCategorie()
        {
            string[] scouple = new string[2];
            scouple[0] = id;
            scouple[1] = libelle;
            return scouple;
        }


    }
}
