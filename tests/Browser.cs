/*
 * Acts as a minimal browser for the running admin site: it fetches pages, rebuilds the form found
 * in the last page and posts it back as multipart data, keeping the session cookie. Answer stores
 * the final URL, status and HTML after every request. Click, Choose and Form read that Page, so
 * each acts on the page fetched last. Sql and Insert seed rows in the database directly, and the
 * assembly attribute makes tests run one at a time.
 */
using System.Net;
using System.Text.RegularExpressions;
using MySqlConnector;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// Uses the running site as a browser does: keeps the cookie and posts each form back whole.
public class Browser
{
    readonly HttpClient http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() })
    {
        BaseAddress = new Uri("http://127.0.0.1:8080/Admin/")
    };
    public string Page, Url;
    public HttpStatusCode Status;
    /// <summary>
    /// File to attach to the next post only; Send clears it after use.
    /// </summary>
    public (string Id, string FileName, string ContentType)? Upload;

    public string Get(string page) => Answer(http.GetAsync(page).Result);

    public string Login(string password = "admin123")
    {
        Get("AdminHome.aspx");
        return Click("Login", null, ("txtUName", "admin"), ("txtPass", password));
    }

    // Clicks the button or link that shows `label` (in the table row holding `row`, where one is given), the
    // fields named by their control IDs set as given first; a null value leaves a field out, as an unticked box.
    public string Click(string label, string row, params (string Id, string Value)[] fields)
    {
        var form = Form(fields);
        // With a row given, the lazy match runs from the nearest <tr> that has no other <tr>
        // before the row text, through the first </tr> after it, so only that table row is
        // searched.
        string scope = row == null ? Page : Regex.Match(Page, "<tr>((?!<tr>).)*?" + Regex.Escape(row) + ".*?</tr>", RegexOptions.Singleline).Value;
        label = Regex.Escape(label);
        // Matches an input whose value or alt equals the label, or a link whose text is the label;
        // the first such element in scope wins.
        Match click = Regex.Match(scope, "<(input|a)[^>]*((value|alt)=\"" + label + "\"[^>]*|>" + label + "</a)>");
        Match postBack = Regex.Match(click.Value, "__doPostBack\\(&#39;(.*?)&#39;,&#39;(.*?)&#39;\\)");
        string name = Attr(click.Value, "name");
        // Link buttons post back through __doPostBack, whose two arguments become the event
        // fields. Image buttons send click coordinates as name.x and name.y. Other buttons send
        // their own name and value.
        if (postBack.Success)
            (form["__EVENTTARGET"], form["__EVENTARGUMENT"]) = (postBack.Groups[1].Value, postBack.Groups[2].Value);
        else if (Attr(click.Value, "type") == "image")
            form[name + ".x"] = form[name + ".y"] = "1";
        else
            form[name] = Attr(click.Value, "value");
        return Send(form);
    }

    // Chooses `value` in the list `id` and posts the page back, as the list's onchange does.
    public string Choose(string id, string value)
    {
        var form = Form((id, value));
        form["__EVENTTARGET"] = Name(id);
        return Send(form);
    }

    Dictionary<string, string> Form(params (string Id, string Value)[] fields)
    {
        var form = new Dictionary<string, string>();
        foreach (Match m in Regex.Matches(Page, "<input ([^>]*)>"))
        {
            string type = Attr(m.Value, "type");
            // Because && binds tighter than ||, hidden, text and password inputs are always sent,
            // while checkboxes and radios are sent only when checked and not disabled. A missing
            // value attribute gives "on", as browsers send.
            if (type is "hidden" or "text" or "password" || type is "checkbox" or "radio" && m.Value.Contains("checked") && !m.Value.Contains("disabled"))
                form[Attr(m.Value, "name")] = Attr(m.Value, "value") ?? "on";
        }
        foreach (Match m in Regex.Matches(Page, "<select name=\"([^\"]+)\".*?</select>", RegexOptions.Singleline))
        {
            Match option = Regex.Match(m.Value, "<option selected=\"selected\" value=\"([^\"]*)\"");
            if (!option.Success) option = Regex.Match(m.Value, "<option.*? value=\"([^\"]*)\"");
            if (option.Success) form[m.Groups[1].Value] = WebUtility.HtmlDecode(option.Groups[1].Value);
        }
        foreach (var (id, value) in fields)
            if (value == null) form.Remove(Name(id)); else form[Name(id)] = value;
        return form;
    }

    /// <summary>
    /// WebForms prefixes control names with their containers, so the ID is found as the end of a
    /// name after a $; with no match the result is an empty string.
    /// </summary>
    string Name(string id) => Regex.Match(Page, "name=\"([^\"]*\\$" + id + ")\"").Groups[1].Value;

    string Send(Dictionary<string, string> form)
    {
        var content = new MultipartFormDataContent();
        foreach (var field in form)
            content.Add(new StringContent(field.Value), field.Key);
        if (Upload is var (fileId, fileName, contentType))
        {
            var file = new ByteArrayContent(new byte[] { 137, 80, 78, 71 });
            file.Headers.ContentType = new(contentType);
            content.Add(file, Name(fileId), fileName);
            Upload = null;
        }
        return Answer(http.PostAsync(Url, content).Result);
    }

    string Answer(HttpResponseMessage response)
    {
        (Url, Status) = (response.RequestMessage.RequestUri.ToString(), response.StatusCode);
        return Page = response.Content.ReadAsStringAsync().Result;
    }

    static string Attr(string tag, string name)
    {
        Match m = Regex.Match(tag, " " + name + "=\"([^\"]*)\"");
        return m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value) : null;
    }

    /// <summary>
    /// Appends SELECT LAST_INSERT_ID(), so the scalar result is the new row's id as a string.
    /// </summary>
    public static string Insert(string sql, params object[] values) => Sql(sql + "; SELECT LAST_INSERT_ID()", values);

    public static string Sql(string sql, params object[] values)
    {
        using var con = new MySqlConnection("Server=localhost;Database=shop;User ID=shop;Password=shop");
        con.Open();
        var cmd = new MySqlCommand(sql, con);
        foreach (object value in values)
            cmd.Parameters.Add(new MySqlParameter { Value = value });
        return cmd.ExecuteScalar()?.ToString();
    }
}
