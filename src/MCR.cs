/*
 * HRESULT checks: non-negative codes count as success, negative codes as failure.
 */
namespace AttributesEditor
{
   internal static class MCR
   {
       public static bool SUCCEEDED(int hresult)
       {
	   return hresult >= 0;
       }

       public static bool FAILED(int hresult)
       {
	 return hresult < 0;
       }
    }
}
