using SQLite;
using System;
using System.Collections.Generic;
using System.Linq;


namespace EBridge.database.Sqlite
{
    public class DatabaseHelper : IDisposable
    {
        //database initial

        private SQLiteConnection _context;

        /// <summary>
        /// Must be set before the first DatabaseHelper is constructed. The true argument stores
        /// DateTime values as ticks.
        /// </summary>
        public static string databasePath = "";
        /// <summary>
        /// 
        /// initiate db connection
        /// 
        /// </summary>
        public DatabaseHelper()
        {

            _context = new SQLiteConnection(databasePath, true);

        }


        public void Dispose()
        {
            _context.Dispose();
        }


        /// <summary>
        /// 
        /// get all montages from db
        /// 
        /// </summary>
        /// <returns></returns>
        public List<Montage> GetAllMontages()
        {
            // Runs one electrode query per montage. The electrodes' Ignore-marked navigation
            // properties stay unset.
            List<Montage> allData = _context.Table<Montage>().ToList();

            foreach (Montage montage in allData)
            {
                montage.Electrod = _context.Table<Electrode>().Where(electrode => electrode.MontageId == montage.Id).ToList();
            }
            return allData;
        }




        /// <summary>
        /// get all channels from db
        /// </summary>
        /// <returns></returns>
        public List<Channel> GetAllChannels()
        {
            return _context.Table<Channel>().ToList();
        }


        /// <summary>
        /// 
        /// get all callibrations from db
        /// 
        /// </summary>
        /// <returns></returns>
        public List<Cal> GetAllCals()
        {
            return _context.Table<Cal>().ToList();
        }


        /// <summary>
        /// 
        /// get all HFs from db
        /// 
        /// </summary>
        /// <returns></returns>
        public List<HF> GetAllHFs()
        {
            return _context.Table<HF>().ToList();
        }



        /// <summary>
        /// get all sensibilities from Db
        /// </summary>
        /// <returns></returns>
        public List<Sensibility> GetAllSensibilities()
        {
            return _context.Table<Sensibility>().ToList();
        }


        /// <summary>
        /// 
        /// get all TCs from db
        /// 
        /// </summary>
        /// <returns></returns>
        public List<TC> GetAllTCs()
        {
            return _context.Table<TC>().ToList();
        }


    }
}
