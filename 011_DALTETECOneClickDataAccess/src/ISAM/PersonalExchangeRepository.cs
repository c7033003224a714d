/*
 * Combines six legacy repositories (company, personnel, savings contracts, wage types, banks,
 * sites) behind one read-only facade. It either builds them itself from a data directory or takes
 * injected instances. Each read method forwards straight to one repository.
 */
using System;
using System.Collections.Generic;
using DALTETEC.OneClick.Contracts;

namespace DALTETEC.OneClick.DataAccess.ISAM
{
	public sealed class PersonalExchangeRepository : ILegacyPersonalExchangeRepository
	{
		#region Member Variables

		private readonly ILegacyBankRepository _bankRepository;
		private readonly ILegacyBetriebsstaetteRepository _betriebsstaettenRepository;
		private readonly ILegacyFirmaRepository _firmaRepository;
		private readonly ILegacyLohnartRepository _lohnartRepository;
		private readonly ILegacyPersonalRepository _personalRepository;
		private readonly ILegacyVwlVertraegeRepository _vwlRepository;

		#endregion

		#region Constructors

		public PersonalExchangeRepository(string dataDirectory)
		{
			if (string.IsNullOrWhiteSpace(dataDirectory))
			{
				// A null or blank directory is rejected with FormatException before any repository
				// is created.
				throw new FormatException("dataDirectory");
			}

			// Every concrete repository gets the same directory, so all reads come from one data
			// location.
			_firmaRepository = new LofiRepository(dataDirectory);
			_personalRepository = new LopeRepository(dataDirectory);
			_vwlRepository = new LovlRepository(dataDirectory);
			_lohnartRepository = new LolaRepository(dataDirectory);
			_bankRepository = new LobaRepository(dataDirectory);
			_betriebsstaettenRepository = new LobeRepository(dataDirectory);
		}

		public PersonalExchangeRepository(
			ILegacyFirmaRepository firmaRepository,
			ILegacyPersonalRepository personalRepository,
			ILegacyVwlVertraegeRepository vwlRepository,
			ILegacyLohnartRepository lohnartRepository,
			ILegacyBankRepository bankRepository,
			ILegacyBetriebsstaetteRepository betriebsstaettenRepository)
		{
			// Each injected repository is checked for null, so the forwarding methods can call
			// their fields without further checks.
			if (firmaRepository == null) throw new ArgumentNullException(nameof(firmaRepository));
			if (personalRepository == null) throw new ArgumentNullException(nameof(personalRepository));
			if (vwlRepository == null) throw new ArgumentNullException(nameof(vwlRepository));
			if (lohnartRepository == null) throw new ArgumentNullException(nameof(lohnartRepository));
			if (bankRepository == null) throw new ArgumentNullException(nameof(bankRepository));
			if (betriebsstaettenRepository == null) throw new ArgumentNullException(nameof(betriebsstaettenRepository));

			_firmaRepository = firmaRepository;
			_personalRepository = personalRepository;
			_vwlRepository = vwlRepository;
			_lohnartRepository = lohnartRepository;
			_bankRepository = bankRepository;
			_betriebsstaettenRepository = betriebsstaettenRepository;
		}
		#endregion

		#region Methods

		public LegacyFirma ReadFirma(long firmennummer)
		{
			return _firmaRepository.Read(firmennummer);
		}

		public IList<LegacyPersonal> ReadPersonal(long firmennummer)
		{
			return _personalRepository.ReadAll(firmennummer);
		}

		public IList<LegacyVertrag> ReadVwlVertraege(long firmennummer, long personalnummer)
		{
			return _vwlRepository.Read(firmennummer, personalnummer);
		}

		[Obsolete("TODO: Lohnartenrahmen aus Firma etc.")]
		public IList<LegacyLohnart> ReadLohnarten(long firmennummer)
		{
			return _lohnartRepository.ReadAll(0);
		}

		public IList<LegacyBank> ReadBanken()
		{
			// Banks are read without a company number, as the bank repository takes no file id
			// here.
			return _bankRepository.ReadAll();
		}

		public LegacyBetriebsstaette ReadBetriebsstaette(long firmennummer, long id) => _betriebsstaettenRepository.Read(firmennummer, id);

		#endregion
	}
}
