/*
 * Nodes, stage coefficients and weights are static arrays shared by all instances. The static
 * constructor allocates them zero-filled, and each instance constructor writes the nonzero
 * entries, so step always sees filled tables. step evaluates the stages in order, each at x0 +
 * nodes[i]·h with a state built from y0 and all earlier stages. It then adds h times the weighted
 * sum of the stages to y0. Only entries of coefficients with j < i are read, and x1 is never used.
 */
using System.Runtime.CompilerServices;
using com.dortalix.jalrelor.algebra.linear.vector.doubles;
using com.dortalix.jalrelor.analysis.differentialequation.ode.ivp.problem;
using ikvm.@internal;
using IKVM.Attributes;
using IKVM.Runtime;

namespace com.dortalix.jalrelor.analysis.differentialequation.ode.ivp.solver.rungekutta
{
	/// <summary>
	/// Explicit 18-stage Runge-Kutta step of tenth order. Stages, nodes and weights use indices 1 to
	/// 18, and index 0 of every table stays zero.
	/// </summary>
	[Implements("com.dortalix.jalrelor.analysis.differentialequation.ode.ivp.solver.rungekutta.RungeKuttaStepper")]
	[SourceFile("rmb")]
	public class RungeKutta10 : RungeKuttaStepper
	{
		/// <summary>
		/// nodes[i] is the fraction of h at which stage i is evaluated; nodes[1] is never set, so
		/// stage 1 sits at x0.
		/// </summary>
		private static double[] nodes;

		/// <summary>
		/// coefficients[i][j] scales stage j inside the state for stage i. Unset entries stay zero,
		/// so row 8, for example, draws only on stages 1, 6 and 7.
		/// </summary>
		private static double[][] coefficients;

		/// <summary>
		/// Only stages 1 and 12 to 18 carry weight; stages 2 to 11 shape later stages but add
		/// nothing directly to the result.
		/// </summary>
		private static double[] weights;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void clinit()
		{
		}

		[LineNumberTable(new byte[]
		{
			160,
			97,
			230,
			159,
			71,
			242,
			160,
			245,
			242,
			159,
			136,
			242,
			159,
			143,
			242,
			123,
			242,
			91,
			242,
			113,
			242,
			26,
			242,
			159,
			163,
			242,
			118,
			242,
			160,
			185,
			242,
			158,
			233,
			242,
			160,
			119,
			242,
			113,
			242,
			159,
			117,
			242,
			160,
			76,
			18,
			242,
			118,
			114,
			243,
			159,
			108,
			243,
			161,
			1,
			243,
			159,
			31,
			243,
			160,
			153,
			243,
			159,
			132,
			243,
			125,
			243,
			159,
			125,
			243,
			160,
			252,
			244,
			159,
			110,
			243,
			159,
			168,
			243,
			160,
			204,
			243,
			27,
			243,
			159,
			107,
			244,
			112,
			243,
			160,
			121,
			243,
			160,
			72,
			244,
			158,
			248,
			244,
			160,
			142,
			244,
			91,
			243,
			123,
			243,
			159,
			68,
			244,
			160,
			173,
			244,
			84,
			244,
			159,
			143,
			244,
			160,
			76,
			243,
			159,
			163,
			243,
			160,
			88,
			244,
			97,
			244,
			159,
			79,
			244,
			160,
			212,
			244,
			72,
			244,
			41,
			243,
			31,
			243,
			159,
			65,
			244,
			160,
			150,
			244,
			160,
			78,
			244,
			159,
			73,
			244,
			159,
			185,
			244,
			160,
			106,
			244,
			30,
			243,
			160,
			105,
			243,
			69,
			244,
			78,
			244,
			159,
			111,
			244,
			50,
			244,
			160,
			155,
			244,
			159,
			111,
			244,
			160,
			166,
			244,
			89,
			243,
			159,
			182,
			243,
			160,
			99,
			244,
			159,
			181,
			244,
			159,
			170,
			244,
			160,
			118,
			244,
			159,
			114,
			244,
			160,
			155,
			244,
			159,
			50,
			244,
			160,
			147,
			244,
			61,
			243,
			103,
			243,
			60,
			244,
			74,
			244,
			88,
			244,
			35,
			244,
			159,
			153,
			244,
			123,
			244,
			100,
			244,
			119,
			244,
			159,
			23,
			244,
			113,
			240,
			160,
			175,
			241,
			10,
			241,
			159,
			106,
			241,
			89,
			241,
			55,
			241,
			160,
			148,
			241,
			159,
			91,
			241,
			160,
			204,
			240,
			159,
			62,
			240,
			160,
			131,
			240,
			123,
			240,
			73,
			240,
			159,
			68,
			240,
			160,
			115,
			240,
			37,
			241,
			2,
			241,
			160,
			150,
			241,
			46,
			241,
			159,
			68,
			241,
			42,
			241,
			61,
			241,
			160,
			246,
			241,
			159,
			110,
			241,
			160,
			97,
			237,
			125
		})]
		public RungeKutta10()
		{
			// Because the tables are static, every construction writes the same values again, and
			// no entry depends on the instance. Rows 2 to 7 each sum to their node; for row 3,
			// 0.07262594801580753 + 0.07262594801580753 = 0.14525189603161506 = nodes[3].
			RungeKutta10.coefficients[2][1] = 0.14525189603161506;
			RungeKutta10.coefficients[3][1] = 0.07262594801580753;
			RungeKutta10.coefficients[3][2] = 0.07262594801580753;
			RungeKutta10.coefficients[4][1] = 0.054469461011855645;
			RungeKutta10.coefficients[4][3] = 0.16340838303556693;
			RungeKutta10.coefficients[5][1] = 0.5446946101185565;
			// Stages 3 and 4 enter with opposite signs and cancel in the row sum, leaving
			// 0.5446946101185565 from stage 1, equal to nodes[5].
			RungeKutta10.coefficients[5][3] = -2.0426047879445868;
			RungeKutta10.coefficients[5][4] = 2.0426047879445868;
			RungeKutta10.coefficients[6][1] = 0.06536335321422677;
			RungeKutta10.coefficients[6][4] = 0.32681676607113386;
			RungeKutta10.coefficients[6][5] = 0.2614534128569071;
			RungeKutta10.coefficients[7][1] = 0.08233707757482717;
			RungeKutta10.coefficients[7][4] = 0.21191719632028036;
			RungeKutta10.coefficients[7][5] = -0.039973435080542186;
			RungeKutta10.coefficients[7][6] = 0.020378653175960063;
			RungeKutta10.coefficients[8][1] = 0.08595305779007344;
			RungeKutta10.coefficients[8][6] = 0.2911769478058851;
			RungeKutta10.coefficients[8][7] = 0.3964475145147024;
			RungeKutta10.coefficients[9][1] = 0.08612093485606967;
			RungeKutta10.coefficients[9][6] = 0.13974648268244422;
			RungeKutta10.coefficients[9][7] = 0.3951098495815675;
			RungeKutta10.coefficients[9][8] = -0.04079412703708563;
			RungeKutta10.coefficients[10][1] = 0.07233144422337948;
			RungeKutta10.coefficients[10][6] = 0.22002762846899981;
			RungeKutta10.coefficients[10][7] = 0.08789533425436734;
			RungeKutta10.coefficients[10][8] = -0.044453839962603506;
			RungeKutta10.coefficients[10][9] = -0.21832822894887546;
			RungeKutta10.coefficients[11][1] = 0.08947100936731114;
			RungeKutta10.coefficients[11][6] = 0.3946008170285562;
			RungeKutta10.coefficients[11][7] = 0.34430113679633334;
			RungeKutta10.coefficients[11][8] = -0.07946682664292662;
			RungeKutta10.coefficients[11][9] = -0.3915218947895966;
			RungeKutta10.coefficients[12][1] = 0.03210006877963209;
			RungeKutta10.coefficients[12][8] = -0.000184637599751205;
			RungeKutta10.coefficients[12][9] = 0.15608940253132197;
			RungeKutta10.coefficients[12][10] = 0.19344968576545601;
			RungeKutta10.coefficients[12][11] = 0.26116123876366365;
			RungeKutta10.coefficients[13][1] = 0.044237493285249965;
			RungeKutta10.coefficients[13][8] = 0.00464077443453904;
			RungeKutta10.coefficients[13][9] = 0.04704660282615136;
			RungeKutta10.coefficients[13][10] = 0.08620749948011489;
			RungeKutta10.coefficients[13][11] = -0.02607983024682138;
			RungeKutta10.coefficients[13][12] = -0.038580201743966216;
			RungeKutta10.coefficients[14][1] = 0.023180467174294117;
			RungeKutta10.coefficients[14][8] = 0.3197856784116367;
			RungeKutta10.coefficients[14][9] = 0.5933233331841898;
			RungeKutta10.coefficients[14][10] = -0.11171278322345288;
			RungeKutta10.coefficients[14][11] = 0.18039505570305023;
			RungeKutta10.coefficients[14][12] = -0.4554014298857221;
			RungeKutta10.coefficients[14][13] = 0.33295734060073634;
			RungeKutta10.coefficients[15][1] = 0.02624364325798106;
			RungeKutta10.coefficients[15][8] = 0.04863139423867266;
			RungeKutta10.coefficients[15][9] = 0.04274382538346479;
			RungeKutta10.coefficients[15][10] = -0.1557514733743492;
			RungeKutta10.coefficients[15][11] = 0.13260471949176522;
			RungeKutta10.coefficients[15][12] = -0.09402962152946516;
			RungeKutta10.coefficients[15][13] = 0.36891195442189667;
			RungeKutta10.coefficients[15][14] = -0.01197020013028861;
			RungeKutta10.coefficients[16][1] = 0.10284186168682231;
			RungeKutta10.coefficients[16][8] = -1.297086720653005;
			RungeKutta10.coefficients[16][9] = -3.3060969033142555;
			RungeKutta10.coefficients[16][10] = -0.06747084969233433;
			RungeKutta10.coefficients[16][11] = -3.596791548063726;
			RungeKutta10.coefficients[16][12] = 4.003695619926741;
			RungeKutta10.coefficients[16][13] = 0.041005748826127814;
			RungeKutta10.coefficients[16][14] = 0.26978321089045065;
			RungeKutta10.coefficients[16][15] = 4.492735338633502;
			RungeKutta10.coefficients[17][1] = 0.008766093397736464;
			RungeKutta10.coefficients[17][8] = 0.5840429244960196;
			RungeKutta10.coefficients[17][9] = 1.2987796899662516;
			RungeKutta10.coefficients[17][10] = -0.05854751882306637;
			RungeKutta10.coefficients[17][11] = 0.9664929364084461;
			RungeKutta10.coefficients[17][12] = -1.4186248359709726;
			RungeKutta10.coefficients[17][13] = 0.3246019941177471;
			RungeKutta10.coefficients[17][14] = -0.0549711264106169;
			RungeKutta10.coefficients[17][15] = -0.9154414072481105;
			RungeKutta10.coefficients[17][16] = 0.14742891203129785;
			// Row 18, the stage at node 1, draws on stage 1 and on every stage from 8 to 17.
			RungeKutta10.coefficients[18][1] = 0.10173669741115766;
			RungeKutta10.coefficients[18][8] = -1.6962175532094328;
			RungeKutta10.coefficients[18][9] = -3.825235846211624;
			RungeKutta10.coefficients[18][10] = -0.05854751882306637;
			RungeKutta10.coefficients[18][11] = -2.5207677892271523;
			RungeKutta10.coefficients[18][12] = 5.068951571079828;
			RungeKutta10.coefficients[18][13] = 0.0322183852501969;
			RungeKutta10.coefficients[18][14] = 0.09661357922501428;
			RungeKutta10.coefficients[18][15] = 3.4472270365277566;
			RungeKutta10.coefficients[18][16] = -0.20173278707397593;
			RungeKutta10.coefficients[18][17] = 0.5557542250512979;
			// The eight weights add up to 1: 0.0333 + 0.2312 + 0.1892 + 0.0315 + 0.2774 + 0.0462 +
			// 0.1577 + 0.0333. A constant derivative c therefore yields y0 + h·c, up to rounding.
			RungeKutta10.weights[1] = 0.03333333333333333;
			RungeKutta10.weights[12] = 0.23119099043145264;
			RungeKutta10.weights[13] = 0.1892374781489235;
			RungeKutta10.weights[14] = 0.03153957969148725;
			RungeKutta10.weights[15] = 0.2774291885177432;
			RungeKutta10.weights[16] = 0.04623819808629053;
			RungeKutta10.weights[17] = 0.15769789845743623;
			RungeKutta10.weights[18] = 0.03333333333333333;
			// Several stages share a node: 2 and 3, 10 and 13, 11 and 15, 12 and 16, and 14 and
			// 17. nodes[18] = 1 puts the last stage at x0 + h.
			RungeKutta10.nodes[2] = 0.14525189603161506;
			RungeKutta10.nodes[3] = 0.14525189603161506;
			RungeKutta10.nodes[4] = 0.21787784404742258;
			RungeKutta10.nodes[5] = 0.5446946101185565;
			RungeKutta10.nodes[6] = 0.6536335321422677;
			RungeKutta10.nodes[7] = 0.2746594919905254;
			RungeKutta10.nodes[8] = 0.7735775201106609;
			RungeKutta10.nodes[9] = 0.5801831400829958;
			RungeKutta10.nodes[10] = 0.11747233803526766;
			RungeKutta10.nodes[11] = 0.3573842417596775;
			RungeKutta10.nodes[12] = 0.6426157582403226;
			RungeKutta10.nodes[13] = 0.11747233803526766;
			RungeKutta10.nodes[14] = 0.8825276619647323;
			RungeKutta10.nodes[15] = 0.3573842417596775;
			RungeKutta10.nodes[16] = 0.6426157582403226;
			RungeKutta10.nodes[17] = 0.8825276619647323;
			RungeKutta10.nodes[18] = 1.0;
		}

		[LineNumberTable(new byte[]
		{
			160,
			117,
			127,
			11,
			236,
			159,
			137
		})]
		static RungeKutta10()
		{
			// A size of 19 lets stage numbers 1 to 18 index the tables directly.
			RungeKutta10.coefficients = new double[19][];
			for (int i = 0; i < RungeKutta10.coefficients.Length; i++)
			{
				RungeKutta10.coefficients[i] = new double[19];
			}
			RungeKutta10.weights = new double[19];
			// Until the first instance is built, every table entry is zero.
			RungeKutta10.nodes = new double[19];
		}

		[LineNumberTable(new byte[]
		{
			76,
			232,
			160,
			102,
			236,
			159,
			153,
			234,
			160,
			71,
			240,
			159,
			111,
			226,
			160,
			196,
			234,
			159,
			141,
			254,
			160,
			115,
			232,
			159,
			59,
			235,
			160,
			75,
			233,
			160,
			109,
			232,
			54,
			233,
			159,
			142,
			250,
			160,
			114,
			232,
			159,
			38,
			242,
			160,
			158
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Vector step(DerivativeFunction dy, Vector y0, double x0, double x1, double h)
		{
			// Holds stage derivatives by stage number, so array[j] is ready for every j < i when
			// stage i is built.
			Vector[] array = new Vector[19];
			array[1] = dy.evaluate(x0, y0);
			// Stages must run in ascending order, since each one reads all earlier ones.
			for (int i = 2; i <= 18; i++)
			{
				// For example, with x0 = 0 and h = 0.5, stage 5 is evaluated at t =
				// 0.5446946101185565 × 0.5 ≈ 0.2723.
				double t = x0 + RungeKutta10.nodes[i] * h;
				Vector vector = y0;
				// The inner sum runs over every j < i, zero coefficients included, so one step
				// performs 1 + 2 + … + 17 = 153 scaled additions here.
				for (int j = 1; j <= i - 1; j++)
				{
					// h is folded into each coefficient. For stage 2 the state is y0 +
					// 0.14525189603161506·h·array[1].
					vector = vector.add(array[j].scaled(h * RungeKutta10.coefficients[i][j]));
				}
				// Together with stage 1, this makes 18 derivative evaluations per step.
				array[i] = dy.evaluate(t, vector);
			}
			Vector vector2 = y0.ZERO();
			// All 18 stages are summed, including the zero-weighted ones.
			for (int k = 1; k <= 18; k++)
			{
				vector2 = vector2.add(array[k].scaled(RungeKutta10.weights[k]));
			}
			// h scales the weighted sum once here rather than each stage separately.
			return y0.add(vector2.scaled(h));
		}
	}
}
