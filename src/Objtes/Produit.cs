/*
 * Holds one listing as public text fields that each start as "", plus five Bitmap fields that
 * start null. getArray copies 36 of the fields into an array in a fixed order. getLine joins the
 * fields in that same order with ';' but leaves out category_list, shipping_type and nb_bids.
 * Neither method includes time_start, the day and hour counts, or the fields declared after
 * nb_bids.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VelmeTia.Utilitaires;

namespace VelmeTia.Objtes
{
    public class Produit
    {
        /// <summary>
        /// The import fills this with a "-"-prefixed time value, and it is the first column of both
        /// getArray and getLine.
        /// </summary>
        public string idarticle = "";
        public string sell_state = "";
        public string state = "";
        public string person_id = "";
        public string buyer_id = "";
        public string type = "";
        public string category_id = "";
        public string category_name = "";
        public string category_list = "";
        public string title = "";
        public string description = "";
        public string waranty = "";
        public string waranty_text = "";
        public string picture1 = "";
        public Bitmap pictureBitmap1;
        public string picture2 = "";
        public Bitmap pictureBitmap2;
        public string picture3 = "";
        public Bitmap pictureBitmap3;
        public string picture4 = "";
        public Bitmap pictureBitmap4;
        public string picture5 = "";
        public Bitmap pictureBitmap5;
        /// <summary>
        /// Prices are kept as text, in whatever form ToolKit.getMonnaie returned during the import.
        /// </summary>
        public string start_price = "";
        public string step_price = "";
        public string direct_price = "";
        public string actual_price = "";
        public string disponibility = "";
        //Nb article correspond au nombre d'article pour cette annonce
        public string nb_articles = "";
        public string shipping_type = "";
        public string shipping_text = "";
        public string shipping_price = "";
        public string payement_condition = "";
        public string payement_text = "";
        public string payement_method = "";
        /// <summary>
        /// The import writes dd/MM/yyyy here, or "" when the file had no date.
        /// </summary>
        public string date_start = "";
        /// <summary>
        /// The import writes HH:mm:ss here, or "00:00" when no date was given.
        /// </summary>
        public string time_start = "";
        public string date_stop = "";
        public string date_sold = "";
        //reactivation correspond au nombre de réactivation
        public string reactivation = "";
        public string nb_view = "";
        //Les deux champs Days and Hours correspond a la durée de l'annonce en temps réel
        public string nb_days = "";
        public string nb_hours = "";
        public string nb_bids = "";
        public string nb_days_reactivation = "";
        public string date_start_type = "";
        public string date_modif = "";
        public string supprimer = "";
        public string remiseenvente = "";
        public string datesynchro = "";

        public Produit()
        {
        }
        public string[] getArray()
        {
            // The 36 slots exactly match the writes below once slot 0 is counted as written twice;
            // one more field would overflow, and the catch would end the copy at that point.
            string[] values = new string[36];
            try
            {
                int i = 0;
                values[i] = idarticle;
                // i++ is postfix, so this writes slot 0 again and then moves i to 1; sell_state
                // lands in slot 1 and nb_bids in slot 35.
                values[i++] = idarticle;
                values[i++] = sell_state;
                values[i++] = state;
                values[i++] = person_id;
                values[i++] = buyer_id;
                values[i++] = type;
                values[i++] = category_id;
                values[i++] = category_name;
                values[i++] = category_list;
                values[i++] = title;
                values[i++] = description;
                values[i++] = waranty;
                values[i++] = waranty_text;
                values[i++] = picture1;
                values[i++] = picture2;
                values[i++] = picture3;
                values[i++] = picture4;
                values[i++] = picture5;
                values[i++] = start_price;
                values[i++] = step_price;
                values[i++] = direct_price;
                values[i++] = actual_price;
                values[i++] = disponibility;
                values[i++] = nb_articles;
                values[i++] = shipping_type;
                values[i++] = shipping_text;
                values[i++] = shipping_price;
                values[i++] = payement_condition;
                values[i++] = payement_text;
                values[i++] = payement_method;
                values[i++] = date_start;
                values[i++] = date_stop;
                values[i++] = date_sold;
                values[i++] = reactivation;
                values[i++] = nb_view;
                values[i++] = nb_bids;
            }
            catch { }
            // Any exception is swallowed and the array is returned as far as it was filled, with
            // the remaining slots left null.
            return values;
        }

        public string getLine()
        {
            
                // Values and separators alternate, so 33 fields give 32 ';' characters and no
                // trailing separator.
                string[] values = {
                                idarticle,
                                 ";",
                                 sell_state,
                                 ";",
                                 state,
                                 ";",
                                 person_id,
                                 ";",
                                 buyer_id,
                                 ";",
                                 type,
                                 ";",
                                 category_id,
                                 ";",
                                 category_name,
                                 ";",
                                 title,
                                 ";",
                                 description,
                                 ";",
                                 waranty,
                                 ";",
                                 waranty_text,
                                 ";",
                                 picture1,
                                 ";",
                                 picture2,
                                 ";",
                                 picture3,
                                 ";",
                                 picture4,
                                 ";",
                                 picture5,
                                 ";",
                                 start_price,
                                 ";",
                                 step_price,
                                 ";",
                                 direct_price,
                                 ";",
                                 actual_price,
                                 ";",
                                 disponibility,
                                 ";",
                                 nb_articles,
                                 ";",
                                 shipping_text,
                                 ";",
                                 shipping_price,
                                 ";",
                                 payement_condition,
                                 ";",
                                 payement_text,
                                 ";",
                                 payement_method,
                                 ";",
                                 date_start,
                                 ";",
                                 date_stop,
                                 ";",
                                 date_sold,
                                 ";",
                                 reactivation,
                                 ";",
                                 nb_view
                                 };
            // String.Concat treats a null element as empty, so a field set to null produces an
            // empty column instead of an exception.
            return String.Concat(values);
        }
    }
}
