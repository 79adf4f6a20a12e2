using System;
using System.IO;
using System.Text;

namespace VelmeTia.Utilitaires
{
    /// <summary>
    /// Loads the message file once at construction; lookups afterwards only read the in-memory
    /// table, so a changed file is not seen until a new instance is made.
    /// </summary>
    class MessageExterne
    {
        
        //message externe
        private System.Collections.Hashtable hExterneMessage = new System.Collections.Hashtable();            
        public string sFileMessageExterne = "";
        public MessageExterne()
        {
            this.open();
        }
        
        private struct messageContent
        {
            public string sCode;
            public string sLibMessage;


        }
        //permet de recupere le code avec le message constructeur
        public string getCodeMessage(string SCodeErreur)
        {
            string s = "KO";

            try
            {
                // The code is the second "::" field, e.g. "E1::MSG042::detail" gives "MSG042";
                // empty fields are dropped first, so "::MSG042" also gives "MSG042".
                string[] TabMess = SCodeErreur.Split(new string[] { "::" }, StringSplitOptions.RemoveEmptyEntries);
                // Null input or fewer than two fields throws here and the method returns "KO".
                s = TabMess[1];
            }
            catch
            {


            }

            return s;


        }
        //permet de recuperer le message a partir du code
        public string getMessage(string sCode)
        {
            string s = "KO";

            try
            {
              // An unknown code yields null, and unboxing null to the struct throws, so the result
              // is "KO".
              s = ((messageContent)this.hExterneMessage[sCode]).sLibMessage;
              
                

            }
            catch
            {


            }

            return s;
        }
        //ouverture du fichier externe des messages
        public bool open()
        {
            bool b_ret = false;           

            try
            {
                this.sFileMessageExterne = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + Path.DirectorySeparatorChar + "messages." + Parametre.sLangue + ".properties";
                string line = "";
                using (StreamReader messageFile = new System.IO.StreamReader(this.sFileMessageExterne, Encoding.GetEncoding("iso-8859-1")))
                {                    

                    //recupe ligne par ligne des messages du fichier externe
                    while ((line = messageFile.ReadLine()) != null)
                    {
                        // Only the first colon separates code from text; a later colon belongs to
                        // the text.
                        string[] TabMes = line.Split(new char[] { ':' }, 2);
                        // A line without a colon (blank, comment) or a repeated code is skipped; the
                        // first text of a code stays.
                        if (TabMes.Length < 2 || this.hExterneMessage.ContainsKey(TabMes[0])) continue;

                        MessageExterne.messageContent mesExConte;


                        mesExConte.sCode = TabMes[0];
                        mesExConte.sLibMessage = TabMes[1];
                        this.hExterneMessage.Add(TabMes[0], mesExConte);


                    }
                  
                }
                b_ret = true;
            }
            catch
            {   

            }
            return b_ret;
        }
    }
}
