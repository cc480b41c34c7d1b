namespace com.dortalix.jalrelor.misc
{
	/// <summary>
	/// Holds constants only. Several of them are derived from others, so change them together.
	/// </summary>
	[IKVM.Attributes.SourceFile("ceb")]
	public sealed class PhysicalConstants : global::java.lang.Object
	{
		public const double STEFAN_BOLTZMANN_SIGMA = 5.670373E-08;

		public const double RYDBERG_RINF = 10973731.568539;

		/// <summary>
		/// This is 2e^2/h, so it follows ELEMENTARY_CHARGE_E and PLANCK_H.
		/// </summary>
		public const double CONDUCTANCE_QUANTUM_G0 = 7.7480917346E-05;

		/// <summary>
		/// Equal to 4 pi times 1e-7.
		/// </summary>
		public const double MAGNETIC_MU0 = 1.2566370614359173E-06;

		public const double MAGNETIC_FLUX_QUANTUM_PHI0 = 2.067833758E-15;

		public const double PROTON_MASS_MP = 1.672621777E-27;

		/// <summary>
		/// Equal to AVOGADRO_NA times BOLTZMANN_K: 6.02214129e23 * 1.3806488e-23 = 8.3144621.
		/// </summary>
		public const double MOLAR_GAS_R = 8.3144621;

		public const double FINE_STRUCTURE_ALPHA = 0.0072973525698;

		/// <summary>
		/// Same number as ELEMENTARY_CHARGE_E, because one electron volt in joules equals e in
		/// coulombs.
		/// </summary>
		public const double ELECTRON_VOLT_EV = 1.602176565E-19;

		/// <summary>
		/// Equal to AVOGADRO_NA times ELEMENTARY_CHARGE_E.
		/// </summary>
		public const double FARADAY_F = 96485.3365;

		/// <summary>
		/// An int, so dividing it by another int truncates. Cast to double first.
		/// </summary>
		public const int LIGHT_SPEED_C = 299792458;

		public const double GRAVITATIONAL_G = 6.67384E-11;

		public const double ELEMENTARY_CHARGE_E = 1.602176565E-19;

		public const double ABSOLUTE_ZERO_T0 = -273.15;

		public const double ELECTRIC_EPSILON0 = 8.854187817E-12;

		public const double ATOMIC_MASS_MU = 1.660538921E-27;

		public const double AVOGADRO_NA = 6.02214129E+23;

		public const double NEUTRON_MASS_M = 1.674927351E-27;

		public const double PROTON_ELECTRON_MASS_RATIO = 1836.15267245;

		public const double PLANCK_REDUCED_HBAR = 1.054571726E-34;

		/// <summary>
		/// Equal to 1 / FINE_STRUCTURE_ALPHA.
		/// </summary>
		public const double INVERSE_FINE_STRUCTURE_ALPHA1 = 137.035999074;

		/// <summary>
		/// Equal to MAGNETIC_MU0 times LIGHT_SPEED_C.
		/// </summary>
		public const double CHARACTERISTIC_IMPEDANCE_Z0 = 376.730313461;

		public const double PLANCK_H = 6.62606957E-34;

		public const double ELECTRON_MASS_ME = 9.10938291E-31;

		public const double BOLTZMANN_K = 1.3806488E-23;

		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void clinit()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			126, 232, 160, 95
		})]
		private PhysicalConstants()
		{
		}

		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			160, 118, 235, 159, 137
		})]
		static PhysicalConstants()
		{
			// If validate throws, type initialization fails, and later accesses that need
			// initialization fail as well.
			com.dortalix.jalrelor.misc.license.Package.validate("BASIC");
		}
	}
}
