/*
 * Sends chat-completion requests over HTTPS to the OpenAI API and returns the raw JSON reply text,
 * and also pulls a JSON object out of free-form model output. Both request methods read the key
 * from GlobalSettings. When the key is empty they show a message box and return an empty string;
 * otherwise they post a two-message conversation through one shared HttpClient. ExtractJson makes
 * no network call, and callers can feed it text taken from those replies.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Windows;
using YellowLib;

public class ChatGPTService
{

    /// <summary>
    /// One static client serves every request from both methods, so connections are reused instead
    /// of being opened for each call.
    /// </summary>
    private static readonly HttpClient client = new HttpClient();
    /// <summary>
    /// Returns the whole response body unparsed, whatever its status code, so callers must take the
    /// generated text out of the JSON themselves.
    /// </summary>
    public static async Task<string> GetEntityDefinition(string userInput)      
    {
            if (GlobalSettings.GPTApiKey == "")
            {
                MessageBox.Show("Please add your GPT API Key in intro window");
                return string.Empty;
            }

            // The system message sets the answer's role and length, and the user's text goes in
            // unchanged as the second message; max_tokens caps the reply at 1000 tokens.
            var jsonRequest = JsonConvert.SerializeObject(new
            {
                model = "gpt-4o-mini",
                messages = new[]
                 {
                    new { role = "system", content = "YOU are a National Data Warehouse Personnel, which will help your mates to build Orion ERD Data Dictionary which needs to produce exactly THE DEFINITION WILL HAVE 16 SENTENCE/POINTS EVER ONLY. No more, no less." } ,
                    new { role = "user", content = userInput }
                 },
                temperature = 1,
                max_tokens = 1000
            });

            var request = new HttpRequestMessage
            {
                Method = HttpMethod.Post,
                RequestUri = new Uri("https://api.openai.com/v1/chat/completions"),
                Headers = { { "Authorization", "Bearer " + GlobalSettings.GPTApiKey } },
                Content = new StringContent(jsonRequest, Encoding.UTF8, "application/json"),
            };

            var response = await client.SendAsync(request);
            var jsonResponse = await response.Content.ReadAsStringAsync();
            return jsonResponse;
    }

    /// <summary>
    /// Follows the same flow as GetEntityDefinition, but dbType is spliced into the system prompt
    /// so the generated INSERT statements target that database, and the body also carries a user
    /// field.
    /// </summary>
    public static async Task<string> GetInsertQuery(string userInput, string dbType)
    {
        if (GlobalSettings.GPTApiKey == "")
        {
            MessageBoxResult result = MessageBox.Show("Please add your GPT API Key in intro window");
            return string.Empty;

        }

        var jsonRequest = JsonConvert.SerializeObject(new
        {
            model = "gpt-4o-mini",
            messages = new[]
             {
                        new { role = "system", content = "You are SQL & Database SuperBrain. You will create INSERT queries with fake data in a correct format for the given table, column names, types and sizes, insertable in a " + dbType + " database. No comment, no extra lines, no extra details, just the queries, you are behaving like a console." },
                        new { role = "user", content = userInput }
                        },
            temperature = 1,
            max_tokens = 1000,
            user = "placeholder"
        });

        var request = new HttpRequestMessage
        {
            Method = HttpMethod.Post,
            RequestUri = new Uri("https://api.openai.com/v1/chat/completions"),
            Headers = { { "Authorization", "Bearer " + GlobalSettings.GPTApiKey } },
            Content = new StringContent(jsonRequest, Encoding.UTF8, "application/json"),
        };

        var response = await client.SendAsync(request);
        var jsonResponse = await response.Content.ReadAsStringAsync();
        return jsonResponse;
    }
    /// <summary>
    /// Returns indented JSON on success or a string starting with "Error:" on any failure, so
    /// callers must check that prefix instead of catching exceptions.
    /// </summary>
    public static string ExtractJson(string input)
    {
        try
        {
            // Coba cari blok JSON yang dibungkus dengan ```json ... ```
            var match = System.Text.RegularExpressions.Regex.Match(
                input,
                @"```json\s*(\{.*?\})\s*```",
                System.Text.RegularExpressions.RegexOptions.Singleline
            );

            string jsonString;
            // The fenced form is tried first. Its lazy group extends past inner braces until a "}"
            // is followed by optional whitespace and the closing fence, so nested objects are
            // captured whole.
            if (match.Success)
            {
                jsonString = match.Groups[1].Value;
            }
            else
            {
                // Jika tidak ada backtick, coba cari langsung blok JSON di input
                match = System.Text.RegularExpressions.Regex.Match(
                    input,
                    @"\{.*?\}",
                    System.Text.RegularExpressions.RegexOptions.Singleline
                );
                // Without a fence, the lazy match runs from the first "{" to the first "}" after
                // it, so only a flat object is captured whole.
                if (!match.Success)
                    return "Error: No JSON found!";
                jsonString = match.Value;
            }

            // Pastikan hasil ekstrak adalah JSON valid
            try
            {
                // Parsing and then re-serializing both checks that the text is valid JSON and
                // rewrites its layout in indented form.
                return Newtonsoft.Json.Linq.JToken.Parse(jsonString).ToString(Newtonsoft.Json.Formatting.Indented);
            }
            catch (Newtonsoft.Json.JsonReaderException)
            {
                return "Error: Extracted text is not valid JSON!";
            }
        }
        catch (Exception ex)
        {
            // Catches any other exception, such as a null input reaching Regex.Match, and returns
            // it in the same "Error:" string form.
            return "Error: " + ex.Message;
        }

    }
}
