// Stand-in for the auction site's API, which can't be had here: a small HTTP server on this
// machine that answers the form posts the client sends, from a data file of its own (accounts,
// categories, articles). It reads that file on every call and writes it after every change, so a
// test or a user may edit it between calls. A refusal is "0::<code>", a code of the client's
// messages file; a success that names an article is "1::<id>". A GET of pictures/articles/<name>
// or pictures/articles/thumbs/<name> gives that file of the pictures folder (the FTP server's).
//   usage: Site <data file> [<prefix, default http://127.0.0.1:8088/> [<pictures folder>]]
// A missing data file starts as a copy of seed.xml beside this program.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

static class Site
{
    const string DateFormat = "yyyy-MM-dd HH:mm:ss";

    // The article fields an add, edit or relist copies from the post as they are.
    static readonly string[] CopiedFields = {
        "type", "title", "description", "waranty", "waranty_text", "state", "start_price", "step_price",
        "direct_price", "disponibility", "nb_articles", "shipping_type", "shipping_text", "shipping_price",
        "payement_condition", "payement_text", "payement_method" };

    // The listing's elements, in the order get_articles.php gives them.
    static readonly string[] ListingFields = {
        "sell_state", "state", "person_id", "buyer_id", "type", "category_id", "category_name", "category_list",
        "title", "description", "waranty", "waranty_text", "date_modification", "picture1", "picture2", "picture3",
        "start_price", "step_price", "direct_price", "actual_price", "disponibility", "nb_articles", "nb_bids",
        "shipping_type", "shipping_text", "shipping_price", "payement_condition", "payement_text",
        "payement_method", "date_start", "date_stop", "date_sold", "reactivation", "nb_view" };

    static string dataFile;
    static string pictures;

    static void Main(string[] args)
    {
        dataFile = Path.GetFullPath(args[0]);
        string prefix = args.Length > 1 ? args[1] : "http://127.0.0.1:8088/";
        pictures = args.Length > 2 ? Path.GetFullPath(args[2]) : null;
        if (!File.Exists(dataFile))
        {
            Directory.CreateDirectory(Path.GetDirectoryName(dataFile));
            File.Copy(Path.Combine(AppContext.BaseDirectory, "seed.xml"), dataFile);
        }
        HttpListener listener = new HttpListener();
        listener.Prefixes.Add(prefix);
        listener.Start();
        Console.WriteLine("site stand-in on " + prefix + ", data " + dataFile);
        while (true)
        {
            HttpListenerContext context = listener.GetContext();
            string reply;
            if (context.Request.HttpMethod == "GET")
            {
                SendPicture(context);
                continue;
            }
            try
            {
                string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                reply = Answer(context.Request.Url.AbsolutePath, ParseForm(body));
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                reply = null;
            }
            if (reply == null) context.Response.StatusCode = 404;
            byte[] bytes = Encoding.UTF8.GetBytes(reply ?? "");
            context.Response.ContentType = "text/plain; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }

    static void SendPicture(HttpListenerContext context)
    {
        string name = context.Request.Url.AbsolutePath;
        string file = pictures == null || !name.StartsWith("/pictures/articles/") || name.Contains("..")
            ? null : Path.Combine(pictures, name.Substring("/pictures/articles/".Length));
        if (file != null && File.Exists(file))
        {
            byte[] bytes = File.ReadAllBytes(file);
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
        }
        else
        {
            context.Response.StatusCode = 404;
        }
        context.Response.Close();
    }

    static Dictionary<string, string> ParseForm(string body)
    {
        Dictionary<string, string> form = new Dictionary<string, string>();
        foreach (string pair in body.Split('&'))
        {
            int i = pair.IndexOf('=');
            if (i > 0) form[WebUtility.UrlDecode(pair.Substring(0, i))] = WebUtility.UrlDecode(pair.Substring(i + 1));
        }
        return form;
    }

    static string Now()
    {
        return DateTime.Now.ToString(DateFormat, CultureInfo.InvariantCulture);
    }

    static string Answer(string path, Dictionary<string, string> form)
    {
        Func<string, string> f = name => form.TryGetValue(name, out string v) ? v.Trim() : "";
        XDocument data = XDocument.Load(dataFile);
        XElement site = data.Root;
        XElement articles = site.Element("articles");
        Console.WriteLine(path + " " + string.Join("&", form.Select(p => p.Key + "=" + p.Value)));
        switch (path)
        {
            case "/api/time.php":
                return Now();

            case "/api/connexion.php":
            {
                XElement account = site.Elements("account").FirstOrDefault(a =>
                    ((string)a.Attribute("username")).Equals(f("username"), StringComparison.OrdinalIgnoreCase)
                    && (string)a.Attribute("password") == f("password"));
                if (account == null) return "0::101";
                return new XElement("account",
                    new XElement("person", new XAttribute("id", (string)account.Attribute("id")),
                        new XElement("nb_credits", (string)account.Attribute("nb_credits"))),
                    new XElement("type", (string)account.Attribute("type"))).ToString(SaveOptions.DisableFormatting);
            }

            case "/api/get_password.php":
                return site.Elements("account").Any(a => ((string)a.Attribute("email")).Equals(f("email"), StringComparison.OrdinalIgnoreCase))
                    ? "1::216" : "0::102";

            case "/api/get_categories.php":
                return new XElement("categories", site.Elements("category")
                    .Where(c => (string)c.Attribute("parent") == f("category_id"))
                    .Select(c => new XElement("category", new XAttribute("id", (string)c.Attribute("id")),
                        new XElement("name", (string)c.Attribute("name"))))).ToString(SaveOptions.DisableFormatting);

            case "/api/get_articles.php":
                return new XElement("articles", articles.Elements("article")
                    .Where(a => (string)a.Element("person_id") == f("person_id"))
                    .Select(a => new XElement("article", a.Attribute("id"),
                        ListingFields.Select(n => new XElement(n, (string)a.Element(n) ?? "")))))
                    .ToString(SaveOptions.DisableFormatting);

            case "/api/post_article.php":
            case "/api/edit_article.php":
            case "/api/repost_article.php":
            {
                XElement account = site.Elements("account").FirstOrDefault(a => (string)a.Attribute("id") == f("person_id"));
                XElement category = site.Elements("category").FirstOrDefault(c => (string)c.Attribute("id") == f("category"));
                if (account == null || category == null || f("title") == "") return "0::103";

                XElement article;
                string id;
                if (path == "/api/post_article.php")
                {
                    id = (string)site.Attribute("nextid");
                    site.SetAttributeValue("nextid", int.Parse(id) + 1);
                    article = new XElement("article", new XAttribute("id", id),
                        new XElement("person_id", f("person_id")), new XElement("buyer_id", ""),
                        new XElement("nb_view", "0"), new XElement("date_sold", ""));
                    articles.Add(article);
                }
                else
                {
                    id = f("article_id");
                    article = articles.Elements("article").FirstOrDefault(a => (string)a.Attribute("id") == id);
                    if (article == null) return "0::104";
                    string state = (string)article.Element("sell_state");
                    bool allowed = path == "/api/edit_article.php" ? state == "1" || state == "5" : state == "4";
                    if ((string)article.Element("person_id") != f("person_id") || !allowed) return "0::105";
                }

                foreach (string name in CopiedFields) article.SetElementValue(name, f(name));
                article.SetElementValue("category_id", f("category"));
                article.SetElementValue("category_name", (string)category.Attribute("name"));
                article.SetElementValue("category_list", CategoryPath(site, category));
                for (int n = 0; n < 3; n++)
                {
                    // The client renames the files it uploads after the id it gets back, the same way.
                    string picture = f("picture" + n);
                    article.SetElementValue("picture" + (n + 1), picture == "" ? "" : id + "_" + n + Path.GetExtension(picture).ToLowerInvariant());
                }
                if (path != "/api/edit_article.php")
                {
                    // A new or relisted sale: it starts now, or at the planned date, and runs for
                    // the days and hours asked.
                    DateTime start = DateTime.Now;
                    if (f("date_start_type") == "1")
                        DateTime.TryParse(f("date_start") + " " + f("time_start"), out start);
                    int.TryParse(f("nb_days"), out int days);
                    int.TryParse(f("nb_hours"), out int hours);
                    article.SetElementValue("sell_state", "1");
                    article.SetElementValue("actual_price", f("start_price"));
                    article.SetElementValue("nb_bids", "0");
                    article.SetElementValue("reactivation", f("reactivation"));
                    article.SetElementValue("date_start", start.ToString(DateFormat, CultureInfo.InvariantCulture));
                    article.SetElementValue("date_stop", start.AddDays(days).AddHours(hours).ToString(DateFormat, CultureInfo.InvariantCulture));
                }
                article.SetElementValue("date_modification", Now());
                data.Save(dataFile);
                return "1::" + id;
            }

            case "/api/delete_article.php":
            {
                XElement article = articles.Elements("article").FirstOrDefault(a => (string)a.Attribute("id") == f("article_id"));
                if (article == null) return "0::104";
                string state = (string)article.Element("sell_state");
                if (state == "2" || state == "3") return "0::105";
                article.Remove();
                data.Save(dataFile);
                return "1::" + f("article_id");
            }
        }
        return null;
    }

    /// <summary>
    /// "Top - Middle - Leaf", as the client shows a chosen category.
    /// </summary>
    static string CategoryPath(XElement site, XElement category)
    {
        List<string> names = new List<string>();
        for (XElement c = category; c != null;
             c = site.Elements("category").FirstOrDefault(p => (string)p.Attribute("id") == (string)c.Attribute("parent")))
            names.Insert(0, (string)c.Attribute("name"));
        return string.Join(" - ", names);
    }
}
