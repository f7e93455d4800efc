/*
 * Saves a quote and its child records in one transaction, then drops records flagged as deleted
 * from the in-memory graph and caches the result. SaveQuote writes the quote row first, then
 * copies the quote's id onto each child and calls that child's save method. Payment plan,
 * installment and fee ids are passed down from parent to child. Any exception rolls back and
 * rethrows, so the pruning and caching never run. BuildAdditionalInterest fills an
 * IAdditionalInterest from a DataRow, setting only the columns that are present and not null.
 */
using System;
using System.Data;
using System.Linq;
using CysaRio.Framework;
using CysaRio.Framework.Entities;
using CysaRio.Framework.Persistence;
using CysaRio.Framework.Providers;
using CysaRio.Helpers;

namespace CysaRio.AlmeLio.Persistence
{
	public partial class QuotePersistence : AbstractPersistence, IQuotePersistence
	{

		public virtual void SaveQuote( IQuote quote )
		{
			// The transaction covers every save below, so either all of the rows are written or
			// none are.
			Layer.BeginTransaction();
			try
			{
				// A QuoteId of 0 marks a quote not yet stored. Every child below reads
				// quote.QuoteId only after this branch has run, so this branch must come first.
				if ( quote.QuoteId == 0 )
				{
					InsertQuote( quote );
				}
				else
				{
					UpdateQuote( quote );
				}

				if ( quote.PaymentPlan != null )
				{
					// Ids are passed down level by level. The plan takes QuoteId. Each installment
					// takes PaymentPlanId, read after SavePaymentPlan. Each fee takes
					// InstallmentId, read after SaveInstallment. Moving a child's assignment above
					// its parent's save would stamp the id the parent had before it was saved.
					quote.PaymentPlan.QuoteId = quote.QuoteId;
					SavePaymentPlan( quote.PaymentPlan );

					if ( quote.PaymentPlan.Installments.IsNullOrEmpty() == false )
						foreach ( var installment in quote.PaymentPlan.Installments )
						{
							installment.PaymentPlanId = quote.PaymentPlan.PaymentPlanId;
							SaveInstallment( installment );
							// A null Fees list is skipped, and an empty list simply loops zero
							// times.
							if ( installment.Fees != null )
								foreach ( var fee in installment.Fees )
								{
									fee.InstallmentId = installment.InstallmentId;
									SaveFee( fee );
								}
						}
				}

				if ( quote.EFTBankAccount != null )
				{
					quote.EFTBankAccount.QuoteId = quote.QuoteId;
					SaveEFTAccount( quote.EFTBankAccount );
				}

				// IsNullOrEmpty guards each collection, so a null list never reaches ForEach.
				if ( quote.Documents.IsNullOrEmpty() == false )
					quote.Documents.ForEach( X =>
					{
						X.QuoteId = quote.QuoteId;
						SavePolicyDocuments( X );
					} );

				if ( quote.Attachments.IsNullOrEmpty() == false )
					quote.Attachments.ForEach( X =>
					{
						X.QuoteId = quote.QuoteId;
						SavePolicyAttachments( X );
					} );

				if ( quote.Insureds.IsNullOrEmpty() == false )
					quote.Insureds.ForEach( X =>
					{
						X.QuoteId = quote.QuoteId;
						SaveInsured( X );
					} );

				if ( quote.Locations.IsNullOrEmpty() == false )
					quote.Locations.ForEach( X =>
					{
						X.QuoteId = quote.QuoteId;
						SaveLocation( X );
					} );

				if ( quote.Coverages.IsNullOrEmpty() == false )
					quote.Coverages.ForEach( X =>
					{
						X.QuoteId = quote.QuoteId;
						SaveCoverage( X );
					} );

				if ( quote.Drivers.IsNullOrEmpty() == false )
					quote.Drivers.ForEach( X =>
					{
						X.QuoteId = quote.QuoteId;
						SaveDriver( X );
					} );

				if ( quote.Vehicles.IsNullOrEmpty() == false )
					quote.Vehicles.ForEach( X =>
					{
						X.QuoteId = quote.QuoteId;
						SaveVehicle( X );
					} );

				if ( quote.Modifiers.IsNullOrEmpty() == false )
					quote.Modifiers.ForEach( X =>
					{
						X.QuoteId = quote.QuoteId;
						SaveModifier( X );
					} );

				if ( quote.UnderwritingFlags.IsNullOrEmpty() == false )
					quote.UnderwritingFlags.ForEach( X =>
					{
						X.QuoteId = quote.QuoteId;
						SaveUnderwritingFlag( X );
					} );

				if ( quote.UnderwritingQuestions.IsNullOrEmpty() == false )
					quote.UnderwritingQuestions.ForEach( X =>
					{
						X.QuoteId = quote.QuoteId;
						SaveUnderwritingQuestion( X );
					} );

				if ( quote.Claims.IsNullOrEmpty() == false )
					quote.Claims.ForEach( X =>
					{
						X.QuoteId = quote.QuoteId;
						SaveClaim( X );
					} );

				if ( quote.Reports.IsNullOrEmpty() == false )
					quote.Reports.ForEach( X =>
					{
						X.QuoteId = quote.QuoteId;
						SaveThirdPartyReport( X );
					} );

				if ( quote.PriorInsurance != null )
				{
					quote.PriorInsurance.QuoteId = quote.QuoteId;
					SavePriorInsurance( quote.PriorInsurance );
				}

				if ( quote.MetaData.IsNullOrEmpty() == false )
					quote.MetaData.ForEach( X =>
					{
						// Metadata links to the quote through ParentId instead of QuoteId.
						X.ParentId = quote.QuoteId;
						SavePolicyMetaData( X );
					} );

				if ( quote.Validations.IsNullOrEmpty() == false )
					quote.Validations.ForEach( X =>
					{
						X.QuoteId = quote.QuoteId;
						SaveValidation( X );
					} );

				if ( quote.PossibleAdditionalDrivers.IsNullOrEmpty() == false )
					quote.PossibleAdditionalDrivers.ForEach( X =>
					{
						X.QuoteId = quote.QuoteId;
						SaveAdditionalDriver( X );
					} );


				// The commit is reached only when every save above returned without throwing.
				Layer.CommitTransaction();
			}
			catch ( Exception )
			{
				// The bare throw keeps the original exception and stack trace. The caller's quote
				// object still holds its deleted items and is not cached.
				Layer.RollbackTransaction();
				throw;
			}


			// Once the commit has succeeded, items flagged IsDeleted are removed from the
			// in-memory lists. The null-conditional call skips lists that are null.
			quote.Insureds?.RemoveAll( X => X.IsDeleted );
			quote.Locations?.RemoveAll( X => X.IsDeleted );
			quote.Coverages?.RemoveAll( X => X.IsDeleted );

			if ( quote.Drivers.IsNullOrEmpty() == false )
			{
				//Clean these up! Cannot keep deleted records on the parent entity after saving!
				quote.Drivers.RemoveAll( X => X.IsDeleted );
				// Nested occupations and violations are pruned only on the drivers that remain
				// after the removal above.
				quote.Drivers.ForEach( X =>
				{
					if ( X.Occupations != null ) X.Occupations.RemoveAll( Y => Y.IsDeleted );
					if ( X.Violations != null ) X.Violations.RemoveAll( Y => Y.IsDeleted );
				} );
			}

			if ( quote.Vehicles.IsNullOrEmpty() == false )
			{
				//Just like the previous
				quote.Vehicles.RemoveAll( X => X.IsDeleted );
				// Custom equipment and additional interests are pruned only on the vehicles that
				// were kept.
				quote.Vehicles.ForEach( X =>
				{
					if ( X.CustomEquipment != null ) X.CustomEquipment.RemoveAll( Y => Y.IsDeleted );
					if ( X.AdditionalInterests != null ) X.AdditionalInterests.RemoveAll( Y => Y.IsDeleted );
				} );
			}

			quote.Modifiers?.RemoveAll( X => X.IsDeleted );
			quote.UnderwritingFlags?.RemoveAll( X => X.IsDeleted );
			quote.UnderwritingQuestions?.RemoveAll( X => X.IsDeleted );

			if ( quote.Claims.IsNullOrEmpty() == false )
			{
				//Cleaning again after saving!
				quote.Claims.RemoveAll( X => X.IsDeleted );
				// Claimants and claim payments are pruned only on the claims that remain.
				quote.Claims.ForEach( X =>
				{
					if ( X.Claimants != null ) X.Claimants.RemoveAll( Y => Y.IsDeleted );
					if ( X.ClaimPayments != null ) X.ClaimPayments.RemoveAll( Y => Y.IsDeleted );
				} );
			}

			quote.Reports?.RemoveAll( X => X.IsDeleted );


			// A deleted prior-insurance record is replaced by null rather than left on the quote.
			if ( quote.PriorInsurance != null && quote.PriorInsurance.IsDeleted )
				quote.PriorInsurance = null; //Have to set the object to null to stop the BLL from referring to an existing record

			quote.MetaData?.RemoveAll( X => X.IsDeleted );

			if ( quote.PaymentPlan != null && quote.PaymentPlan.Installments.IsNullOrEmpty() == false )
			{
				// Fees of a deleted installment are all cleared before that installment is
				// removed, while kept installments lose only their deleted fees. For example, take
				// A (deleted, fees f1 and f2) and B (fees f3 deleted and f4). A ends up with no
				// fees and is removed, and B keeps only f4.
				quote.PaymentPlan.Installments.Where( X => X.IsDeleted ).ToList()
					.ForEach( X => X.Fees?.RemoveAll( f => true ) );
				quote.PaymentPlan.Installments.RemoveAll( X => X.IsDeleted );
				quote.PaymentPlan.Installments.ForEach( X => { X.Fees?.RemoveAll( F => F.IsDeleted ); } );
			}

			// The cache entry, keyed by QuoteId, holds the pruned graph rather than the one that
			// was passed in.
			ToCache( quote.QuoteId, quote );
		}


		public virtual IAdditionalInterest BuildAdditionalInterest( DataRow row )
		{
			// A fresh instance is obtained from the service locator for each row.
			IAdditionalInterest interest = ServiceLocator.Instance().GetService<IAdditionalInterest>();
			// Each property is assigned only when its column exists and is not DBNull. Otherwise
			// it keeps whatever value the resolved instance already had, so a row from a narrower
			// query still maps without failing.
			if ( !row.IsNullOrMissing( "AdditionalInterestId" ) ) interest.AdditionalInterestId = row.Field<int>( "AdditionalInterestId" );
			if ( !row.IsNullOrMissing( "VehicleId" ) ) interest.VehicleId = row.Field<int>( "VehicleId" );
			if ( !row.IsNullOrMissing( "ListId" ) ) interest.ListId = row.Field<int>( "ListId" );
			if ( !row.IsNullOrMissing( "Address1" ) ) interest.Address1 = row.Field<string>( "Address1" );
			if ( !row.IsNullOrMissing( "Address2" ) ) interest.Address2 = row.Field<string>( "Address2" );
			if ( !row.IsNullOrMissing( "City" ) ) interest.City = row.Field<string>( "City" );
			if ( !row.IsNullOrMissing( "County" ) ) interest.County = row.Field<string>( "County" );
			if ( !row.IsNullOrMissing( "State" ) ) interest.State = row.Field<string>( "State" );
			if ( !row.IsNullOrMissing( "PostalCode" ) ) interest.PostalCode = row.Field<string>( "PostalCode" );
			if ( !row.IsNullOrMissing( "InterestTypeId" ) ) interest.InterestTypeId = row.Field<int>( "InterestTypeId" );
			if ( !row.IsNullOrMissing( "IsDeleted" ) ) interest.IsDeleted = row.Field<bool>( "IsDeleted" );
			if ( !row.IsNullOrMissing( "DateAdded" ) ) interest.DateAdded = row.Field<DateTime>( "DateAdded" );
			if ( !row.IsNullOrMissing( "LastModified" ) ) interest.LastModified = row.Field<DateTime>( "LastModified" );
			if ( !row.IsNullOrMissing( "Uuid" ) ) interest.Uuid = row.Field<string>( "Uuid" );
			if ( !row.IsNullOrMissing( "Name" ) ) interest.Name = row.Field<string>( "Name" );
			if ( !row.IsNullOrMissing( "ZipFour" ) ) interest.ZipFour = row.Field<string>( "ZipFour" );

			return interest;
		}
	}
}
