// Stand-in for the demoqa.com registration site used by the test in src/DemoQARegistrateUser.cs:
// a menu that leads to the registration form, and a post that checks the registration.
var app = WebApplication.Create(args);
var required = new Dictionary<string, string>
{
    ["name_3_firstname"] = "First name", ["name_3_lastname"] = "Last name", ["username"] = "Username",
    ["email_1"] = "E-mail", ["password_2"] = "Password",
};

app.MapGet("/", () => Page("<ul><li id=\"menu-item-374\"><a href=\"/registration/\">Registration</a></li></ul>"));
app.MapGet("/registration/", () => Page(Form()));
app.MapPost("/registration/", async (HttpContext context) =>
{
    var form = await context.Request.ReadFormAsync();
    var missing = required.Where(field => string.IsNullOrWhiteSpace(form[field.Key])).Select(field => field.Value).FirstOrDefault();
    var reason = missing != null ? $"{missing} is required"
        : form["confirm_password_password_2"] != form["password_2"] ? "The password and its confirmation do not match" : null;
    return Page(Message(reason ?? "Thank you for your registration") + (reason == null ? "" : Form()));
});
app.Run();

static IResult Page(string body) => Results.Content($"<!DOCTYPE html><html><body><div id=\"post-49\">{body}</div></body></html>", "text/html");

static string Message(string text) => $"<div><p>{System.Net.WebUtility.HtmlEncode(text)}</p></div>";

static string Options(int from, int to, string format) => string.Concat(Enumerable.Range(from, to - from + 1).Select(n => string.Format(format, n)));

static string Form() => $"""
    <form method="post" enctype="multipart/form-data"><ul id="pie_register">
    <li><label>First Name <input id="name_3_firstname" name="name_3_firstname"></label></li>
    <li><label>Last Name <input id="name_3_lastname" name="name_3_lastname"></label></li>
    <li><label><input type="radio" name="radio_4[]" value="male"> Male</label> <label><input type="radio" name="radio_4[]" value="female"> Female</label></li>
    <li><label><input type="checkbox" name="checkbox_5[]" value="dance"> Dance</label> <label><input type="checkbox" name="checkbox_5[]" value="reading"> Reading</label></li>
    <li><label>Country <select id="dropdown_7" name="dropdown_7"><option>Bulgaria</option></select></label></li>
    <li>Date of Birth <select id="mm_date_8" name="mm_date_8">{Options(1, 12, "<option>{0}</option>")}</select> <select id="dd_date_8" name="dd_date_8">{Options(1, 31, "<option>{0}</option>")}</select> <select id="yy_date_8" name="yy_date_8">{Options(1950, 2014, "<option value=\"{0}\">{0}</option>")}</select></li>
    <li><label>Phone Number <input id="phone_9" name="phone_9"></label></li>
    <li><label>Username <input id="username" name="username"></label></li>
    <li><label>E-mail <input id="email_1" name="email_1"></label></li>
    <li><button type="button" id="profile_pic_10" onclick="this.nextElementSibling.focus()">Profile Picture</button><input type="file" name="profile_pic_10"></li>
    <li><label>About Yourself <textarea id="description" name="description"></textarea></label></li>
    <li><label>Password <input type="password" id="password_2" name="password_2"></label></li>
    <li><label>Confirm Password <input type="password" id="confirm_password_password_2" name="confirm_password_password_2"></label></li>
    <li><div><input type="submit" value="Submit"></div></li>
    </ul></form>
    """;
