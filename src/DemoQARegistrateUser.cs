/*
 * An NUnit test drives a Chrome browser through a demo site's registration form, fills each field
 * and checks the confirmation text. TestInitialize stores a new driver in the shared field, the
 * test uses it, and EndTest quits it, so each test gets its own browser. The Chrome flags, start
 * address and profile picture path can come from environment variables, with built-in defaults
 * when they are unset.
 */
using System;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Support.UI;
using NUnit.Framework;
using OpenQA.Selenium.Interactions;

namespace HelloSelenium
{
    public class DemoQARegistrateUser
    {
        /// <summary>
        /// Set in TestInitialize and used by the test and EndTest, so it holds one browser per
        /// test.
        /// </summary>
        IWebDriver driver;
        [SetUp]
        public void TestInitialize()
        {
            var options = new ChromeOptions();
            // CHROME_ARGUMENTS is split on spaces with empty pieces dropped, so "--headless
            // --no-sandbox" gives two flags and an unset variable gives none.
            options.AddArguments((Environment.GetEnvironmentVariable("CHROME_ARGUMENTS") ?? "").Split(' ', StringSplitOptions.RemoveEmptyEntries));
            driver = new ChromeDriver(options);
        }
        [Test]
        public void RegitrateUserWithFullData()
        {
            driver.Navigate().GoToUrl(Environment.GetEnvironmentVariable("DEMOQA_URL") ?? "http://demoqa.com/");
            driver.Manage().Window.Maximize();
            var registrationLink = driver.FindElement(By.XPath("//*[@id='menu-item-374']/a"));
            registrationLink.Click();
            var firstName = driver.FindElement(By.Id("name_3_firstname"));
            firstName.SendKeys("John");
            var lastName = driver.FindElement(By.Id("name_3_lastname"));
            lastName.SendKeys("Sample");
            var genders = driver.FindElements(By.Name("radio_4[]"));
            // Every pass clicks the second radio button (index 1), so it ends up selected; with
            // fewer than two buttons the index throws.
            for (int i = 0; i < genders.Count; i++)
            {
                genders[1].Click();
            }
            var hobbies = driver.FindElements(By.Name("checkbox_5[]"));
            // A click toggles a checkbox, so boxes that start unchecked end up checked.
            foreach (var item in hobbies)
            {
                item.Click();
            }
            var country = driver.FindElement(By.Id("dropdown_7"));
            var countrySelect = new SelectElement(country);
            countrySelect.SelectByText("Bulgaria");
            var birthdayMonth = driver.FindElement(By.Id("mm_date_8"));
            var birthdayMonthSelect = new SelectElement(birthdayMonth);
            birthdayMonthSelect.SelectByText("3");
            var birthdayDay = driver.FindElement(By.Id("dd_date_8"));
            var birthdayDaySelect = new SelectElement(birthdayDay);
            birthdayDaySelect.SelectByText("3");
            var birthdayYear = driver.FindElement(By.Id("yy_date_8"));
            var birthdayYearSelect = new SelectElement(birthdayYear);
            // Unlike the month and day, the year is matched by option value, not by visible text.
            birthdayYearSelect.SelectByValue("2000");
            var mobilePhone = driver.FindElement(By.Id("phone_9"));
            mobilePhone.SendKeys("8888888888");
            var username = driver.FindElement(By.Id("username"));
            username.SendKeys("tutytdycfcgfc");
            var email = driver.FindElement(By.Id("email_1"));
            email.SendKeys("tester@mail.example");
            var uploadButton = driver.FindElement(By.Id("profile_pic_10"));
            uploadButton.Click();
            // The click focuses the file input, and the path is typed into whatever element is
            // then active.
            driver.SwitchTo().ActiveElement().SendKeys(Environment.GetEnvironmentVariable("PROFILE_PICTURE") ?? @"C:\Users\Tester\Desktop\Seminar\Pics\enviroment.jpg");
            var description = driver.FindElement(By.Id("description"));
            description.SendKeys("Web Testing");
            var pass = driver.FindElement(By.Id("password_2"));
            pass.SendKeys("12345678");
            var confirmPass = driver.FindElement(By.Id("confirm_password_password_2"));
            confirmPass.SendKeys("12345678");
            var submit = driver.FindElement(By.XPath("//*[@id='pie_register']/li[14]/div/input"));
            submit.Click();

            // The result page may take a moment to load after the submit click, so the thank-you
            // text is waited for.
            var final = new WebDriverWait(driver, TimeSpan.FromSeconds(10)).Until(d => d.FindElement(By.XPath("//*[@id='post-49']/div/p")));
            Assert.AreEqual("Thank you for your registration", final.Text);

        }
        [TearDown]
        public void EndTest()
        {
            // NUnit runs this after each test, pass or fail, so the browser is closed even when
            // the assertion fails.
            driver.Quit();
        }
    }
}
