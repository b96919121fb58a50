/*
 * Sends JSON POST and plain GET requests to the device on port 3478 over one of three links,
 * chosen by the Connection byte. A value of 1 uses the USB address, 2 uses the hotspot address,
 * and any other value uses the current Wi-Fi address. Each call sets a 500 ms timeout and returns
 * only the response body text.
 */
using Newtonsoft.Json.Linq;
using RestSharp;

namespace eBridge.valdeLio.Devices
{
    public static  class DEV_eBridge_API
    {
        /// <summary> The device's address on its USB network: the app setting "USBBaseURL" (this machine), else 10.0.1.1. </summary>
        public static string USBBaseURL = System.Configuration.ConfigurationManager.AppSettings["USBBaseURL"] != null ? System.Configuration.ConfigurationManager.AppSettings["USBBaseURL"] : "10.0.1.1";
        /// <summary>
        /// Built once when the class is initialised. Static initialisers run in textual order, so
        /// USBBaseURL is already set, but later changes to USBBaseURL do not reach this client.
        /// </summary>
        private static RestClient USB_RestClient = new RestClient("http://" + USBBaseURL + ":3478/");
        private static RestClient HotSpot_RestClient = new RestClient("http://192.168.12.1:3478/");
        /// <summary>
        /// Rebuilt before each Wi-Fi call so that it follows the current eBridgeDAQ.wifiIP.
        /// </summary>
        private static RestClient WiFi_RestClient = new RestClient("http://" + eBridgeDAQ.wifiIP + ":3478/");

        public static string HotSpotBaseURL="192.168.12.1";
        public static string PostApi(JObject jObjectbody,byte Connection ,string Uri)
        {
            var request = new RestRequest(Uri, Method.POST);
            request.AddParameter("application/json", jObjectbody, ParameterType.RequestBody);
            IRestResponse response;
            if (Connection==1)
            {
                USB_RestClient.Timeout = 500;
                    response = USB_RestClient.Execute(request);
            }
            else if (Connection == 2)
            {
                HotSpot_RestClient.Timeout = 500;
                HotSpot_RestClient.BaseUrl = new System.Uri("http://" + HotSpotBaseURL + ":3478/");
                response = HotSpot_RestClient.Execute(request);
            }
            else
            {
                WiFi_RestClient = new RestClient("http://" + eBridgeDAQ.wifiIP + ":3478/");
                WiFi_RestClient.Timeout = 500;
                response = WiFi_RestClient.Execute(request);
            }
            // The status code is not examined, so callers get just the Content string.
            return response.Content;
        }
        
        public static string GetAPI(byte Connection ,string Uri)
        {
            
            // The Uri becomes the resource, resolved against the base URL of whichever client is
            // chosen below.
            var request = new RestRequest() { Method = Method.GET };
            request.Resource = Uri;
            request.RequestFormat = DataFormat.Json;
            IRestResponse response;

            if (Connection == 1)
            {
                USB_RestClient.Timeout = 500;
                response = USB_RestClient.Execute(request);
            }
            else if (Connection == 2)
            {
                HotSpot_RestClient.Timeout = 500;
                response = HotSpot_RestClient.Execute(request);
            }
            else
            {
                WiFi_RestClient = new RestClient("http://" + eBridgeDAQ.wifiIP + ":3478/");
                WiFi_RestClient.Timeout = 500;
                response = WiFi_RestClient.Execute(request);
            }
            return response.Content;
        }

    }
}
