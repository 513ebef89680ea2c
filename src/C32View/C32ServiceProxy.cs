using System;
using System.Text;
using System.Xml.XPath;
using System.Net;
using System.Net.NetworkInformation;
using System.IO;
using System.Net.Sockets;
namespace C32View
{
    /// <summary>
    /// The C32ServiceProxy invokes the <see cref="RetrieveDocument"/> service at the Remote Health Exchange (RHE) to retrieve the Patient's C32 document history.
    /// </summary>
    public class C32ServiceProxy : IDisposable
    
    {
 
        private Boolean useHTTP = false;

        /// <summary>
        /// Indicates the relative URI of the callback URI for the response when the HTTP listener is used.
        /// </summary>
        private string localHostPrefix = "/c32/";

        /// <summary>
        /// Represents the address of the server where the RHE <see cref="RetrieveDocument"/> service is deployed.
        /// </summary>
        private string serverIP = "10.154.33.11"; 

        /// <summary>
        /// Represents the namespace where the RHE <see cref="RetrieveDocument"/> service is deployed.
        /// </summary>
        private string serverNamespace = "sfh";
        
        /// <summary>
        /// Represents the port at the RHE <see cref="RetrieveDocument"/> service is deployed.
        /// </summary>
        private string serverPort = "57772";

        /// <summary>
        /// Represents the port where the TCP listener will listen 
        /// </summary>
        private int tcpPort = 80;                              

        /// <summary>
        /// Represents the HTTP Listener instance for the client
        /// </summary>
        private HttpListener listener = null;

        /// <summary>
        /// Represents the TCP Listener instance.  If HTTP is not used, a raw TCP Listener receives the response.
        /// </summary>
        private TcpListener tcpListener = null;

        /// <summary>
        /// Represents the text value of the c32 document.
        /// </summary>
        private string c32Text = "";

        /// <summary>
        /// Represents a public property that retrieves the string value of the c32Text.
        /// </summary>
        public string C32Text
        {
            get
            {
                return c32Text;
            }
        }

        /// <summary>
        /// Represents the patient's unique patient identifier.  This unique identifier is used at the remote c32service.
        /// </summary>
        private string patientHandle;
        
               
        /// <summary>
        /// Represents the method used to start the TCP listener.  This method is passed the local IP address of the client and the port upon which to listen.
        /// </summary>
        /// <param name="address">
        /// Represents the client IP address of the local PC.  This address represents the route back to the client.
        /// </param>
        /// <param name="port">
        /// Represents the TCP port upon which the client will listen.
        /// </param>
        private Uri StartTcpListener(IPAddress address, int port)
        {
            try
            {
                tcpListener = new TcpListener(address, port);
                tcpListener.Start();
            }
            catch (Exception)
            {
                tcpListener = null;
                return null;
            }

            return new Uri("http://" + address.ToString() + ":" + port.ToString());
        }




        /// <summary>
        /// Represents a method used to start the Http Listener.   This method is passed the local host listener name, to which the callback prefix is appended.
        /// </summary>
        /// <param name="hostListener">
        /// Represents the base URI address of the HTTP listener.
        /// </param>
        private Uri StartHttpListener(string hostListener)
        {
            // Test to see if HTTP Listener is supported.  This could be on older
            // Windows servers that do not support HTTPListener.
            if (!HttpListener.IsSupported)
                return null;
            // Try to start the HttpListener.   This will throw a non-fatal 
            // exception if the port is already in use.
            if (listener == null)
                listener = new HttpListener();

            // Restarting a listener that is already listening will throw an error.
            if (listener.IsListening)
                listener.Abort();

            // Be sure to clear existing listener names.
            listener.Prefixes.Clear();
            listener.Prefixes.Add(hostListener + localHostPrefix);
            try
            { 
                // Start the HTTP listener.  If the listener is started we return
                // the callback URI else we return a null value.
                listener.Start();
                return new Uri(hostListener + localHostPrefix);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// This method is used to receive the response on the TCP listener and parse it into a SoapDocument.
        /// </summary>
        /// <param name="corelationId">
        /// Contains the GUID of the request
        /// </param>
        public SoapDocument ReceiveTcpResponse(string corelationId)
        {
            SoapDocument soap = new SoapDocument();
            
            try
            {
                // Wait for an incoming request...
                TcpClient client = tcpListener.AcceptTcpClient();

                // Get the stream.  This contains what the remote server sent.
                NetworkStream stream = client.GetStream();
                StreamReader reader = new StreamReader(stream);

                // Parse the xop message received from the remote server.
                XOPParser xopParser = new XOPParser();
                soap = xopParser.Parse(reader, soap);

                // Send an HTTP response over TCP.
                string httpResponse = "HTTP/1.1 202 Accepted\nContent-Length: 0\nServer: Microsoft-HTTPAPI/1.0\nDate: " + DateTime.Now.ToString("r") + "\nConnection: close\n\n";
                byte[] httpResponseBytes = Encoding.ASCII.GetBytes(httpResponse);

                // Write out the response.
                stream.Write(httpResponseBytes, 0, httpResponseBytes.Length);
                stream.Flush();
                
                // Close our TCP stream connections
                stream.Close();
                reader.Close();
            }
            catch (Exception )
            {

            }
            finally
            {
                tcpListener.Stop();
            }

            return soap;
        }


        

        /// <summary>
        /// Represents the method that receives the response on the HTTP listener.   This method calls the <see cref="XOPParser"/> to extract the SOAP envelope and
        /// the attached document.
        /// </summary>
        public SoapDocument ReceiveHttpResponse(String corelationId)
        {
            try
            {
                HttpListenerContext context = listener.GetContext();
                HttpListenerRequest httpRequest = context.Request;
                XOPParser xopParser = new XOPParser();
                StreamReader reader = new StreamReader(httpRequest.InputStream);
                SoapDocument soap = new SoapDocument();
                soap = xopParser.Parse(reader, soap);
                HttpListenerResponse httpResponse = context.Response;
                httpResponse.StatusCode = (int)HttpStatusCode.Accepted;
                httpResponse.SendChunked = false;
                httpRequest.InputStream.Close();

                httpResponse.Close();
                reader.Close();
                return soap;
            }
            catch (HttpListenerException )
            {
                return null;
            }
        }

        /// <summary>
        /// Represents the public interface that requests the C32 document for a patient.
        /// Note: The Service is Asynchronous.   The <see cref="RetrieveDocument"/> service returns the document to
        /// the WS-Addressing Reply-To callback URI, where it is received by the local listener.
        /// </summary>
        public SoapDocument InvokeC32Service(string patient, string ip, string uci)
        {
            SoapDocument response = null;

            if(!String.IsNullOrEmpty(patient))
                patientHandle = patient;
            if (!String.IsNullOrEmpty(ip))
                serverIP = ip;
            if (!String.IsNullOrEmpty(uci))
                serverNamespace = uci;

            // This is the webservice method getting called                     
            string serviceMethod = "http://" + serverIP + ":" + serverPort + "/csp/" + serverNamespace + "/BJMD.Prod.Service.DocumentRepository.cls";
            // Get a valid local network IP address.
            IPAddress address = Network.FindIPAddress(true);
            string hostListener = "http://" + address.ToString();

            // Always start the proper listener for the soap response.
            Uri hostUri = null;
            string corelationId = Guid.NewGuid().ToString();

            if (useHTTP)
            {
                // Start the HTTP listener.
                hostUri = StartHttpListener(hostListener);
            }
            else
            {
                // Start the TCP listener.
                hostUri = StartTcpListener(address, tcpPort);
            }

            // Invoke the soap service.
            if (hostUri != null)
            {
                // These two methods do the actual work of sending the request and receiving the response.
                SendHttpSoapMessage(serviceMethod, hostUri, corelationId);
                if (useHTTP)
                    response = ReceiveHttpResponse(corelationId);
                else
                    response = ReceiveTcpResponse(corelationId);
            }
            return response;
        }


       /// <summary>
        /// Sends the RetrieveDocument SOAP request to the remote C32 service.
        /// </summary>
        /// <param name="servicename">
        /// Represents the remote Service URI made up of:
        /// the Server IP,
        /// the port  (Usually 57772),
        /// the namespace,
        /// the Service Name.
        /// </param>
        /// <param name="hostUri">
        /// The ReplyTo URI of the local listener that receives the response.
        /// </param>
        /// <param name="corelationId">
        /// The message identifier (GUID) of the request.
        /// </param>
        private void SendHttpSoapMessage(String servicename, Uri hostUri, String corelationId)
        {
            // Ws-Addressing header that will get passed with each service request.
            string soapEnvelopePattern =
            "<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
            "<soap:Envelope xmlns:wsa=\"http://schemas.xmlsoap.org/ws/2004/03/addressing\" xmlns:wsse=\"http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd\" xmlns:wsu=\"http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd\" xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\">" +
                "<soap:Header>" +
                    "<wsa:Action>RetrieveDocument</wsa:Action>" +
                    "<wsa:MessageID>{0}</wsa:MessageID>" +
                    "<wsa:ReplyTo><wsa:Address>{1}</wsa:Address></wsa:ReplyTo>" +
                    "<wsa:To>{2}</wsa:To>" +
                    "<wsse:Security>" +
                        "<wsu:Timestamp wsu:Id=\"Timestamp-8ee5ed3f-4b1b-4fb7-be40-7a0ab2a824fa\">" +
                            "<wsu:Created>2011-01-27T20:01:40Z</wsu:Created>" +
                            "<wsu:Expires>2011-01-27T20:06:40Z</wsu:Expires>" +
                        "</wsu:Timestamp>" +
                    "</wsse:Security>" +
                "</soap:Header>" +
                 "<soap:Body xmlns:urn=\"urn:hl7-org:v3\">" +
                     "<urn:RetrieveDocument>" +
                        "<urn:PatientID>{3}</urn:PatientID>" +
                     "</urn:RetrieveDocument>" +
                "</soap:Body>" +
                "</soap:Envelope>";
            String soapenvelope =
                String.Format(soapEnvelopePattern, corelationId, hostUri.AbsoluteUri, servicename, patientHandle);

            // Create the request
            HttpWebRequest webRequest = WebRequest.Create(servicename) as HttpWebRequest;
            // Convert the SOAP message into a byte array with the UTF-8 encoding
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(soapenvelope);
            
            // Request Types
            // Method = POST
            // ContentType= text/xml
            // ContentLength=  length of the request content
            // SOAP action is "RetrieveDocument"
            webRequest.Method = "POST";
            webRequest.ContentType = "text/xml";
            webRequest.ContentLength = bytes.Length;
            webRequest.Headers.Add("SOAPAction", "RetrieveDocument");    

            Stream requestStream = webRequest.GetRequestStream();
            requestStream.Write(bytes, 0, bytes.Length);
            requestStream.Close();
            // The service acknowledges the request; closing the response frees the connection.
            webRequest.GetResponse().Close();

        }

        /// <summary>
        ///  Stops the listener that is in use.
        /// </summary>
        public void Stop()
        {
            try
            {
                // Stop the listener that is in use.
                if (useHTTP & listener != null)
                {
                    if (listener.IsListening)
                        listener.Stop();
                    listener.Close();
                    listener = null;
                }
                if (!useHTTP & tcpListener != null)
                {
                    tcpListener.Stop();
                    tcpListener = null;
                }
            }
            catch(Exception )
            {

            }
            
        }

        /// <summary>
        /// Stops the listeners.
        /// </summary>
        public void Dispose()
        {
            Stop();
        }
    }
}
