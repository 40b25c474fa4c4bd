/*
 * Newer-family query task holding one keyword, Jkbgdh, which starts as an empty string.
 */
namespace Sky.Catch.Data
{
   public class JKBGD_QueryTask_N: QueryTaskBase_N
   {
       private string _Jkbgdh = string.Empty;
       /// <summary>
       /// 设置或返回查询的关键字
       /// </summary>
       public string Jkbgdh
       {
           get { return _Jkbgdh; }
           set { _Jkbgdh = value; }
       }

   }
}
