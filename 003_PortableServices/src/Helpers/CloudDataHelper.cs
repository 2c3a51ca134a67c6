/*
 * Talks to the mobile API and keeps the last copy of each catalogue list in the app's SQLite file, one CloudEntity
 * row per type (key the type name, value the list as JSON), so screens can show it before the network answers.
 * SyncItems fetches a list, stores it and hands it to the caller; without a network it returns the stored copy.
 * PostAsync posts a body as JSON and reads the answer, sending Reference (the signed-in user's id) with it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using PortableServices.Converters;
using SQLite;

namespace PortableServices.Helpers
{
    public class CloudDataHelper
    {
        private static readonly HttpClient Http = new HttpClient();
        private static readonly JsonSerializerSettings JsonSettings = new JsonSerializerSettings { ContractResolver = new DateTimeOffsetContractResolver() };
        private static readonly object Locker = new object();
        private static string _endpoint;

        public static CloudDataHelper Instance { get; } = new CloudDataHelper();

        /// <summary>
        /// Null or blank falls back to SharedConfig.ENDPOINT.
        /// </summary>
        public static string Endpoint
        {
            get
            {
                return string.IsNullOrWhiteSpace(_endpoint) ? SharedConfig.ENDPOINT : _endpoint;
            }
            set
            {
                _endpoint = value;
            }
        }

        public static string JaldariaEndpoint => Endpoint.TrimEnd('/') + "/jaldaria";

        public static string Reference { get; set; }

        public static string DatabasePath { get; set; } = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "cloud.db3");

        public IList<T> GetItems<T>()
        {
            var key = typeof(T).Name;
            CloudEntity row;
            lock (Locker)
            {
                using (var db = Open())
                {
                    row = db.Table<CloudEntity>().FirstOrDefault(x => x.Key == key);
                }
            }
            return row == null ? null : JsonConvert.DeserializeObject<List<T>>(row.Value, JsonSettings);
        }

        public async Task<IList<T>> SyncItems<T>(Action<IList<T>> onUpdated = null)
        {
            string json;
            try
            {
                json = await Http.GetStringAsync($"{Endpoint.TrimEnd('/')}/sync/{typeof(T).Name}?organisationId={SharedConfig.ORGANISATION_ID}");
            }
            catch (HttpRequestException)
            {
                return GetItems<T>();
            }

            IList<T> items = JsonConvert.DeserializeObject<List<T>>(json, JsonSettings);
            var key = typeof(T).Name;
            lock (Locker)
            {
                using (var db = Open())
                {
                    var row = db.Table<CloudEntity>().FirstOrDefault(x => x.Key == key) ?? new CloudEntity { Key = key };
                    row.Value = JsonConvert.SerializeObject(items, JsonSettings);
                    if (row.Id == 0)
                        db.Insert(row);
                    else
                        db.Update(row);
                }
            }
            onUpdated?.Invoke(items);
            return items;
        }

        public bool HasChanges<T>(IList<T> old, IList<T> @new)
        {
            return JsonConvert.SerializeObject(old, JsonSettings) != JsonConvert.SerializeObject(@new, JsonSettings);
        }

        public async Task<T> PostAsync<T>(string url, object body)
        {
            var request = new HttpRequestMessage(HttpMethod.Post, url)
            {
                Content = new StringContent(JsonConvert.SerializeObject(body, JsonSettings), Encoding.UTF8, "application/json")
            };
            if (!string.IsNullOrEmpty(Reference))
                request.Headers.Add("Reference", Reference);

            var response = await Http.SendAsync(request);
            response.EnsureSuccessStatusCode();
            return JsonConvert.DeserializeObject<T>(await response.Content.ReadAsStringAsync(), JsonSettings);
        }

        private static SQLiteConnection Open()
        {
            var db = new SQLiteConnection(DatabasePath);
            db.CreateTable<CloudEntity>();
            return db;
        }
    }
}
