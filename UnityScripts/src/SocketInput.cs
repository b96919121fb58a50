using System.Net;
using System.Net.Sockets;
using System.Text;
using System;
using UnityEngine;



/// <summary>
/// Polls a sensor server over TCP once per frame and exposes the last reply as an integer in Input.
/// </summary>
public class SocketInput : MonoBehaviour
{

    TcpClient clientSocket = new TcpClient();
    public int Input;
    
 


    // Start is called before the first frame update
    void Start()
    {
      
    }

    // Update is called once per frame
    void Update()
    {
        // Opens, queries and closes a new connection every frame, so each frame blocks until the
        // server answers or the connect fails.
        StartClient();
    }

   void  msg(string mesg)
    {
        Debug.Log(mesg);
    }

     void StartClient()
    {
        

           Byte[] data = new Byte[1024];
	    try{
            // Resolve the remote endpoint for the socket.  
            
            IPHostEntry ipHostInfo = Dns.GetHostEntry(Dns.GetHostName());
            // Takes the first address the local host name resolves to; the server must listen on
            // that address, port 8888.
            IPAddress ipAddress = ipHostInfo.AddressList[0];
           IPEndPoint remoteEP = new IPEndPoint(ipAddress,8888);  
            // Create a TCP/IP  socket.  
            Socket sender = new Socket(ipAddress.AddressFamily,  
                SocketType.Stream, ProtocolType.Tcp );  
  
            // Connect the socket to the remote endpoint. Catch any errors.  
            try {  
                    sender.Connect(remoteEP);  
  
                    // Encode the data string into a byte array. 
                    byte[] msg = Encoding.ASCII.GetBytes("This is a test<EOF>");  
  
                    // Send the data through the socket.  
                    int bytesSent = sender.Send(msg);  

                // Reads at most 1024 bytes in a single call; a reply split across packets may
                // arrive partly and fail to parse.
                int bytesRec = sender.Receive(data);

                     try{
                  // The whole reply must be a bare integer; any other text, or an empty reply,
                  // sets Input to 0.
                  Input = int.Parse(Encoding.ASCII.GetString(data, 0, bytesRec));
                     }
                catch{
                    Input = 0;
                                     }
                 
                   // Shutdown runs only on success; the finally block below closes the socket
                   // on every path.
                   sender.Shutdown(SocketShutdown.Both);  
                    sender.Close();  
  
                } catch (ArgumentNullException ane) {  
                    msg(String.Format("ArgumentNullException : {0}",ane.ToString()));
                } catch (SocketException se) {  
                    msg(String.Format("SocketException : {0}",se.ToString()));
                } catch (Exception e) {  
                    msg(String.Format("Unexpected exception : {0}", e.ToString()));
                  
                } finally {
                    sender.Close();
                }  
              
		}catch(Exception e){
            msg(String.Format(e.ToString()));
		}   
   }
}
