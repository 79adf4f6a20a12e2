/*
 * Keeps the logged-in account in static fields shared by the whole program. getPersonId loads the
 * account XML and returns the id attribute of /account/person, or "KO". It uses the person's
 * nb_credits to set the sale and reactivation counts, and then reads the service type. Any parse
 * error shows message 327 and ends the process.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using VelmeTia.Utilitaires;

namespace VelmeTia.Objtes
{
    class Utilisateur
    {
        public static string sUser = "";
        public static string sPasswd = "";
        public static string sPersonId = "";
        public static string sType = "";
        public static int nb_credits = 0;
        public static int nb_reactivation = 0;
        public static int nb_vente = 0;
        public static bool isPermis = true;

        private static XmlDocument xDoc;

        public static string getPersonId(string sXmlConnection)
        {
            string sReturn = "KO";
            try
            {
                xDoc = new XmlDocument();
                xDoc.LoadXml(sXmlConnection);
                //Recherche de person
                XmlNode categorieNode = xDoc.SelectSingleNode("/account/person");
                sReturn = categorieNode.Attributes["id"].InnerText;
                //Recherche des nb_credits
                string sNb_credits = categorieNode.SelectSingleNode("nb_credits").InnerText;
                // This local hides the static nb_credits, so the static field is not updated here.
                int nb_credits = Int32.Parse(sNb_credits);
                if (nb_credits >= 1)
                {
                    // Three credits give two reactivations and one sale; zero or fewer credits
                    // leave both counters as they were.
                    nb_reactivation = nb_credits - 1;
                    nb_vente = 1;
                }
                // sType is tested before it is read from the XML below, so this test uses the
                // value already held from earlier.
                if (sType.Equals("1"))
                {
                    if (nb_credits > 0)
                        isPermis = true;
                    else
                        isPermis = false;
                }

                //Lecture du type de service
                XmlNode categorieAccount = xDoc.SelectSingleNode("/account");
                sType = categorieAccount.SelectSingleNode("type").InnerText;

            }
            catch
            {
                if (MessageBox.Show(ToolKit.getMessage("327"),
                    ToolKit.getLabelExtra("308"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error) == DialogResult.OK)
                {
                    Environment.Exit(0);
                }
            }
            return sReturn;
        }

       

    }
}
