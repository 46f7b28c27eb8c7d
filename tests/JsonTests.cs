using System;
using SimpleJSON;
using Xunit;

public class JsonTests
{
    // A nested object and array give back their values.
    [Fact]
    public void ParsesNestedObjectsAndArrays()
    {
        JSONNode root = JSON.Parse("{\"ads\": [{\"link\": \"https://a.example/x?\\\"q\\\"\", \"n\": 3}, true, null], \"name\": \"Sa\\u006De\"}");

        Assert.Equal("https://a.example/x?\"q\"", root["ads"][0]["link"].Value);
        // A number comes back through Value as its text, so 3 reads as "3".
        Assert.Equal("3", root["ads"][0]["n"].Value);
        Assert.Equal("true", root["ads"][1].Value);
        // A JSON null reads back as an empty Value string rather than a null reference.
        Assert.Equal("", root["ads"][2].Value);
        Assert.Equal("Same", root["name"].Value);
    }

    [Theory]
    [InlineData("{\"a\": 1")]
    [InlineData("{\"a\" 1}")]
    [InlineData("[1, 2] x")]
    [InlineData("\"open")]
    public void MalformedTextThrows(string text)
    {
        Assert.Throws<FormatException>(() => JSON.Parse(text));
    }
}
