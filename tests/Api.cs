/*
 * Sends blocking HTTP requests to the running service through one shared client and checks their
 * status codes with xUnit asserts. Get and Post assert the expected status before reading the JSON
 * body, and Ids pulls keys out of a JSON array.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using Xunit;

namespace CyneLia.Tests
{
    /// <summary>
    /// Calls the started service at the address in CYNELIA_URL.
    /// </summary>
    public static class Api
    {
        /// <summary>
        /// Relative paths such as api/locations are joined to this base address, so a CYNELIA_URL
        /// that has a path needs a trailing slash.
        /// </summary>
        private static readonly HttpClient client = new HttpClient
        {
            BaseAddress = new Uri(Environment.GetEnvironmentVariable("CYNELIA_URL") ?? "http://127.0.0.1:8080/")
        };

        public static HttpResponseMessage Send(HttpMethod method, string path, string json = null)
        {
            var request = new HttpRequestMessage(method, path);
            if (json != null)
            {
                request.Content = new StringContent(json, Encoding.UTF8, "application/json");
            }
            return client.Send(request);
        }

        public static JsonElement Read(HttpResponseMessage response)
        {
            // Parses the whole body, so an empty body throws.
            return JsonDocument.Parse(response.Content.ReadAsStream()).RootElement;
        }

        public static JsonElement Get(string path)
        {
            HttpResponseMessage response = Send(HttpMethod.Get, path);
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return Read(response);
        }

        /// <summary>Posts and returns the new row's key, read from the 201's body.</summary>
        public static int Post(string path, string key, string json)
        {
            HttpResponseMessage response = Send(HttpMethod.Post, path, json);
            Assert.Equal(HttpStatusCode.Created, response.StatusCode);
            int id = Read(response).GetProperty(key).GetInt32();
            // For path api/locations and id 12, the header must end in api/locations/12.
            Assert.EndsWith(path + "/" + id, response.Headers.Location.ToString());
            return id;
        }

        public static void Expect(HttpStatusCode status, HttpMethod method, string path, string json = null)
        {
            Assert.Equal(status, Send(method, path, json).StatusCode);
        }

        public static int[] Ids(JsonElement list, string key)
        {
            // The element must be a JSON array of objects, each with an integer property named
            // key.
            return list.EnumerateArray().Select(x => x.GetProperty(key).GetInt32()).ToArray();
        }
    }
}
