using Xunit;

public class ChatGPTServiceTests
{
    [Fact]
    public void ExtractJson_takes_the_fenced_block_and_indents_it()
    {
        string reply = "Here it is:\n```json\n{\"table\":{\"name\":\"Customer\"}}\n```\nDone.";
        Assert.Equal("{\n  \"table\": {\n    \"name\": \"Customer\"\n  }\n}", ChatGPTService.ExtractJson(reply).Replace("\r\n", "\n"));
    }

    [Fact]
    public void ExtractJson_reports_missing_or_broken_json()
    {
        Assert.Equal("Error: No JSON found!", ChatGPTService.ExtractJson("no data here"));
        // Without a fence the first {...} ends at the first closing brace, so nested objects come out cut.
        Assert.Equal("Error: Extracted text is not valid JSON!", ChatGPTService.ExtractJson("{\"a\":{\"b\":1}}"));
    }
}
