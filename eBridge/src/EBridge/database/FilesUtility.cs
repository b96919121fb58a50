/*
 * Builds paths for recorded files. Each user gets a folder named from the padded user ID plus the
 * first and last names, placed under working_path/recordedfiles and created on demand. Inside it,
 * each file is named by its padded ID. GetFileAddress calls GetDirectoryAddress for Basic.userID,
 * which reads that user's record from UserDatabase, and Get4DigitsNumber pads both IDs.
 */
using eBridge.database;

namespace eBridge.database
{
    public class FilesUtility
    {
        public static readonly string PATH = "recordedfiles";
        /// <summary>
        /// Reads the user record and joins both names with no separator, so userID 7 with FirstName
        /// "X" and LastName "Y" gives "000007-XY".
        /// </summary>
        public static string GetDirectoryAddress(int userID)
        {
            string _userPath = Get4DigitsNumber(userID);

            var _user = new UserDatabase();
            _user.Read(userID);
            _userPath = _userPath + "-" + _user.DBRecord.FirstName + _user.DBRecord.LastName;
            return _userPath;
        }


        /// <summary>
        /// FileId only names the file, while the folder comes from Basic.userID rather than from a
        /// parameter.
        /// </summary>
        public static string GetFileAddress(int FileId)
        {
            string _userPath = GetDirectoryAddress(Basic.userID);
            string _fileName = Get4DigitsNumber(FileId);


            // With working_path "/opt/app", user folder "000007-XY" and FileId 12, the Linux
            // branch gives "/opt/app/recordedfiles/000007-XY/000012", with no extension.
            if (Basic.isLinux)
            {
                _userPath = System.IO.Path.Combine(Basic.working_path, PATH, _userPath);
            }
            else
            {
                _userPath = Basic.working_path + "\\" + PATH + "\\" + _userPath;
            }

            if (!System.IO.Directory.Exists(_userPath))
            {
                System.IO.Directory.CreateDirectory(_userPath);
            }


            if (Basic.isLinux)
            {
                return System.IO.Path.Combine(_userPath, _fileName);
            }
            else
            {
                return _userPath + "\\" + _fileName;
            }


        }


        /// <summary>
        /// Pads to six digits despite the name, so 7 gives "000007" and 12345 gives "012345".
        /// Inputs of 100000 and above are written as they are.
        /// </summary>
        public static string Get4DigitsNumber(int number)
        {
            string retVal = "";
            if (number < 10)
            {
                retVal = "00000" + number.ToString();
            }
            else if (number < 100)
            {
                retVal = "0000" + number.ToString();
            }
            else if (number < 1000)
            {
                retVal = "000" + number.ToString();
            }
            else if (number < 10000)
            {
                retVal = "00" + number.ToString();
            }
            else if (number < 100000)
            {
                retVal = "0" + number.ToString();
            }
            else
            {
                retVal = number.ToString();
            }

            return retVal;
        }

    }
}
