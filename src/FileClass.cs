/*
 * Plain holder with read-write SNo and FileName strings; nothing validated.
 */
namespace MBoxToPST
{

    class FileClass
    {
        string sno, fileName;

        public string SNo { get => sno; set => sno = value; }
        public string FileName { get => fileName; set => fileName = value; }

    }
}
