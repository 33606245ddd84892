/*
 * Fits a cubic spline through the points (x, y) and returns polynomial coefficients for each
 * interval. CSI_Function builds a tridiagonal system for the second-derivative values M at every
 * point, hands it to TMDA, and turns each pair of adjacent M values into four coefficients. At
 * least two points are needed, and adjacent x values must differ because each interval width is a
 * divisor.
 */
using Belvovan;
using PP_Program;

namespace Belvovan
{
    class S_Function
    {   
        /// <summary>
        /// 追赶法求解三对角方程组 并返回被解向量
        /// </summary>
        private float[] TMDA(float[][] H,float[] Y)
        {
            // Solves the system by forward elimination into s and m, then back substitution into
            // result.
            float[] result = new float[Y.Length];
            #region 变量定义
            float[] s = new float[Y.Length];
            float[] m = new float[Y.Length]; 
            #endregion

            #region 计算变量的值
            for (int i = 0; i < Y.Length; i++)
            {
                if (i == 0)
                {
                    // The first row has no sub-diagonal term, so it only needs dividing by its
                    // main diagonal, which must be nonzero.
                    s[i] = H[i][2] / H[i][1];
                    m[i] = Y[i] / H[i][1];
                }
                else if (i == Y.Length - 1)
                {
                    // The last row has no super-diagonal, so only m is computed and s stays zero.
                    m[i] = (Y[i] - H[i][0] * m[i-1])
                        / (H[i][1] - H[i][0] * s[i - 1]);
                }
                else
                {
                    s[i] = H[i][2] / (H[i][1] - H[i][0] * s[i - 1]);
                    m[i] = (Y[i] - H[i][0] * m[i - 1])
                        / (H[i][1] - H[i][0] * s[i - 1]);
                }
            } 
            #endregion

            #region 计算d[i]
            result[result.Length - 1] = m[result.Length - 1];
            // Each earlier unknown is its m value minus s times the unknown solved just after it.
            for (int i = Y.Length - 2; i >= 0; i--)
            {
                result[i] = m[i] - s[i] * result[i + 1];
            }  
            #endregion

            return result;
        }
        /// <summary>
        /// 三次插值多相式系数求解
        /// </summary>
        public float[][] CSI_Function(float[] y, float[] x)
        {
            #region 变量定义
            // With n points there are n equations, one per second-derivative value M.
            float[][] cal_Result = new float[y.Length-1][];
            // Each row of H holds the sub-diagonal, main-diagonal and super-diagonal coefficients
            // of one equation.
            float[][] H = new float[y.Length][];
            float[] G = new float[y.Length];
            #endregion

            #region 求解H
            for (int i = 0; i < H.Length; i++)
            {
                H[i] = new float[3];
                if (i == 0)
                {
                    H[i][0] = 0;
                    H[i][1] = 2 * (x[i+1] - x[i]);
                    H[i][2] = x[i+1] - x[i];
                    // Zero right-hand sides in the first and last rows are the end conditions on
                    // M.
                    G[i] = 0;
                }
                else if (i == H.Length - 1)
                {
                    // H[i-1][2] is the width of the last interval, x[i] - x[i-1].
                    H[i][0] = H[i-1][2];
                    H[i][1] = 2 * H[i-1][2];
                    H[i][2] = 0;
                    G[i] = 0;
                }
                else
                {
                    H[i][0] = x[i] - x[i - 1];
                    H[i][1] = 2 * (x[i + 1] - x[i - 1]);
                    H[i][2] = x[i + 1] - x[i];
                    // G is six times the difference of adjacent slopes; for example y=0,1,4 at
                    // x=0,1,2 gives 6*(3-1) = 12.
                    G[i] = 6 * (((y[i + 1] - y[i]) / H[i][2])
                        - ((y[i] - y[i - 1]) / H[i][0]));
                }
            } 
            #endregion

            #region 求解M[i]值
            // answer holds the second-derivative value M at each point.
            float[] answer = TMDA(H, G);
            #endregion

            #region 求解多项式S(x)的系数
            // One set of coefficients per interval, H.Length-1 of them.
            for (int i = 0; i < H.Length-1; i++)
            {
                float h = (x[i + 1] - x[i]);
                cal_Result[i] = new float[4];
                // The four coefficients give y[i] + b*t + c*t^2 + d*t^3, where t = x - x[i].
                cal_Result[i][0] = y[i];
                cal_Result[i][1] = (y[i + 1] - y[i]) / h
                    - (h * answer[i]) / 2
                    - (h * (answer[i + 1] - answer[i])) / 6;
                cal_Result[i][2] = answer[i] / 2;
                // For example, M values 0 and 6 with h = 1 give d = 1.
                cal_Result[i][3] = ((answer[i + 1] - answer[i]) / 6) / h;
            } 
            #endregion
            return cal_Result;
        }
    }
}
