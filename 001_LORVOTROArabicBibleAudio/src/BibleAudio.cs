/*
 * Resolves the audio files for one chapter: GetAudio builds a chapter object, then asks
 * GetFileFullName for a .wma path and an .mp3 path and keeps each only if that file exists on
 * disk. Paths come from LookupPattern, BasePath and UseDefaultPath, so changing these properties
 * changes every later lookup.
 */
using System;
using System.IO;
using CYRITRA.Common.Helpers;
using LORVOTRO.ArabicBible.Interfaces;

namespace LORVOTRO.ArabicBible.Audio
{
    public class BibleAudio : IBibleAudio
    {
        #region Properties
        protected bool _useDefaultPath = false;
        public bool UseDefaultPath
        {
            get 
            { 
                return _useDefaultPath; 
            }
            set 
            { 
                _useDefaultPath = value; 
            }
        }
        
        protected string _basePath = String.Empty;
        public string BasePath
        {
            get { return _basePath; }
            set { _basePath = value; }
        }

        /// <summary>
        /// The placeholders are filled in order: language, padded book id, book name, padded book
        /// id, padded chapter and book name. For example, "ar", book 1 and chapter 3 give
        /// "ar\01_Name\01_03_Name".
        /// </summary>
        protected string _lookupPattern = @"{0}\{1}_{2}\{3}_{4}_{5}";
        public string LookupPattern
        {
            get { return _lookupPattern; }
            set { _lookupPattern = value; }
        }
        #endregion

        #region constructors
        public BibleAudio()
        {
        }

        public BibleAudio(string basePath)
        {
            _basePath = basePath;
        }
        #endregion

        #region Methods
        public LORVOTRO.ArabicBible.Core.IChapterAudio GetAudio(string language, int bookId, int chapter)
        {
            LORVOTRO.ArabicBible.Core.IChapterAudio audio = new LORVOTRO.ArabicBible.Core.ChapterAudio(language, bookId, chapter);
            var bookName = LORVOTRO.ArabicBible.Core.CoreHelper.GetBookName(bookId);
            
            var fileFullName = GetFileFullName(language, bookId, bookName, chapter, "wma");
            // If neither format exists, the returned object still carries the language, book and
            // chapter, but has no file set.
            if (File.Exists(fileFullName))
            {
                audio.WmaFile = fileFullName;
            }
            fileFullName = GetFileFullName(language, bookId, bookName, chapter, "mp3");
            if (File.Exists(fileFullName))
            {
                audio.Mp3File = fileFullName;
            }
           
            return audio;
        }

        private string GetFileFullName(string language, int bookId, string bookName, int chapter, string extension)
        {
            // Values under 10 become two digits: 5 gives "05", while 12 or 150 stay as they are.
            var _bookId = bookId.ToString().Length < 2 ? "0" + bookId.ToString() : bookId.ToString();
            var _chapter = chapter.ToString().Length < 2 ? "0" + chapter.ToString() : chapter.ToString();
            var audioFileName = string.Format(_lookupPattern, language, _bookId, bookName, _bookId, _chapter, bookName);
            
            audioFileName = Path.Combine(AppHelper.GetFolderPath(_basePath, _useDefaultPath), audioFileName);

            // The extension is set after the folder is joined, so "wma" turns "...\01_03_Name"
            // into "...\01_03_Name.wma".
            audioFileName = Path.ChangeExtension(audioFileName, extension);

            return audioFileName;
        }
        #endregion
    }
}
