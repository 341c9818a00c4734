using System;
using System.Text;
using System.IO;
using System.Data;

namespace DatabaseLayer
{
    public class TextToDataSet
    {
        public TextToDataSet()
        { 
        }

        /// <summary>
        /// Reads the whole file as UTF-8 into one table with columns "_1", "_2" and so on. The
        /// first line only sets the column count and is also loaded as a row unless it is skipped
        /// below.
        /// </summary>
        public static DataSet Convert(string file, string TableName, string delimiter)
        {
            DataSet ds= new DataSet();
            StreamReader strRdr = new StreamReader(file, System.Text.Encoding.UTF8);

            string strLine;
            string[] strArray;

            strLine = strRdr.ReadToEnd();
            strRdr.Close();
            // Splitting on CR and LF separately leaves an empty entry between CRLF lines, and the
            // loop skips it.
            strArray = strLine.Split("\r\n".ToCharArray());

            int ColumnSize = strArray[0].Split(delimiter.ToCharArray()).Length;
            ds.Tables.Add(TableName);

            int intColumnIndex = 0;

            // 컬럼 생성
            for (int i = 0; i < ColumnSize; i++)
            {
                String str = "";

                    intColumnIndex++;
                    str = "_" + intColumnIndex.ToString();

                ds.Tables[TableName].Columns.Add(str);
            }

            //데이타 셋 복사
            foreach(string inputLine in strArray)
            {
                // Skips blank lines and lines starting with "ROWS". Short non-blank lines are
                // loaded as rows. A line with more fields than columns makes
                // Rows.Add throw, while fewer fields leave the rest DBNull.
                if (inputLine!=null && inputLine != "" && !inputLine.StartsWith("ROWS", StringComparison.Ordinal))
                {
                    string[] tmpArray = inputLine.Split(delimiter.ToCharArray());
                    ds.Tables[TableName].Rows.Add(tmpArray);
                }
            }
            return ds;
        }
    }
}
