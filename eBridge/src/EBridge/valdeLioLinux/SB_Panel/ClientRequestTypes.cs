/*
 * Numeric codes for client requests: a type command, two packet request codes, the patient-mode
 * requests and an error code.
 */
namespace eBridge.valdeLioLinux.SB_Panel
{
    /// <summary>
    /// Every member has an explicit value, so source order does not change the numbers. A new code
    /// needs a value not already used, which rules out 0 to 26, 100, 101 and 255.
    /// </summary>
    public enum ClientRequestTypes
    {
        //-------
        typeCommand = 0,
        
        //packet commands
        clientPanelRequest = 100,
        clientPanelBinaryRequest = 101,

        //-------PatientMode

        getAnimFiles = 1,
        adduser = 2,
        getUserFiles = 3,
        reportOfTheFile = 4,
        selectSimulateFile = 5,
        gettimefromclient = 6,

        searchinusers = 7,
        searchresponse = 8,
        adddrug = 9,
        addsickness = 10,
        addtechnician = 11,
        settechnician = 12,
        sendtechsinformation = 13,
        SetDefaultPatient=14,
        setTechAndPatient=15,
        StartAnalyze=16,
        GetUserList=17,
        SearchInUsersCompleteResponse=18,
        SetProtocol=19,
        SetScreenResolution =20,
        SaveProtocol=21  ,
        SaveEnable=22,
        SetComment=23,
        getAnimFilesPatient = 24,
        setPrinter = 25,
        GetPatternData=26,

        //erroe
        error = 255

    }
}
