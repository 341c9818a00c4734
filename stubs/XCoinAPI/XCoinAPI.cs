// Replacement, written for this program from the exchange's public API documentation, for the
// sample client class XCoinAPI that BithumbBalance uses: it makes the signed POST of the private
// API. Api-Sign is Base64 of the hex HMAC-SHA512 (secret key) of
// endpoint + NUL + request parameters (with "endpoint=" first, URL-encoded) + NUL + Api-Nonce.
using System;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;

public class XCoinAPI
{
    private static readonly HttpClient client = new HttpClient();

    /// <summary>Address the endpoints are joined to.</summary>
    public string m_sAPI_URL = "https://api.bithumb.com";
    public string m_sAPI_Key;
    public string m_sAPI_Secret;

    public XCoinAPI(string sAPI_Key, string sAPI_Secret)
    {
        m_sAPI_Key = sAPI_Key;
        m_sAPI_Secret = sAPI_Secret;
    }

    /// <summary>
    /// POSTs sParams (form encoded, e.g. "currency=ALL") to sEndPoint (e.g. "/info/balance") with
    /// the signature headers. The reply body is put in sRespBodyData and returned.
    /// </summary>
    public string xcoinApiCall(string sEndPoint, string sParams, ref string sRespBodyData)
    {
        string body = "endpoint=" + Uri.EscapeDataString(sEndPoint);
        if (!string.IsNullOrEmpty(sParams))
        {
            body += "&" + sParams;
        }
        string nonce = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds().ToString();

        string sign;
        using (var hmac = new HMACSHA512(Encoding.UTF8.GetBytes(m_sAPI_Secret)))
        {
            byte[] hash = hmac.ComputeHash(Encoding.UTF8.GetBytes(sEndPoint + "\0" + body + "\0" + nonce));
            string hex = BitConverter.ToString(hash).Replace("-", "").ToLowerInvariant();
            sign = Convert.ToBase64String(Encoding.UTF8.GetBytes(hex));
        }

        var request = new HttpRequestMessage(HttpMethod.Post, m_sAPI_URL + sEndPoint);
        request.Content = new StringContent(body, Encoding.UTF8, "application/x-www-form-urlencoded");
        request.Headers.Add("Api-Key", m_sAPI_Key);
        request.Headers.Add("Api-Sign", sign);
        request.Headers.Add("Api-Nonce", nonce);

        HttpResponseMessage response = client.SendAsync(request).Result;
        sRespBodyData = response.Content.ReadAsStringAsync().Result;
        return sRespBodyData;
    }
}
