#pragma warning disable 1591

namespace SelvoFen.UIProcessDesigner
{
	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Diagrams;

	/// <summary>
	/// Enforce rules for a link builder tool that connects elements of type FormResource
	/// to elements of type FormResource using a EntryTransition
	/// link.
	/// </summary>
	public static class EntryTransitionBuilder
	{
		/// <summary>
		/// Can the candidate start a new EntryTransition?
		/// </summary>
		public static bool CanAcceptSource(ModelElement candidate)
		{
			// A null candidate cannot start a link.
			if (candidate == null) return false;
						
			if (candidate is FormResource) return true; // links to FormResource

						
			// didn't satisfy any conditions above, return false.
			return false;
		}


		/// <summary>
		/// Can the candidate complete a EntryTransition?
		/// </summary>
		public static bool CanAcceptTarget(ModelElement candidate)
		{
			if (candidate == null) return false;
						
			if (candidate is FormResource) return true; // links to FormResource

						
			// didn't satisfy any conditions above, return false.
			return false;
		}


		/// <summary>
		/// Can the candidates form a EntryTransition?
		/// </summary>
		public static bool CanAcceptSourceAndTarget(ModelElement candidateSource, ModelElement candidateTarget)
		{
			if (candidateSource == null)
			{
				// A target without a source is a caller error. Two nulls simply mean "not
				// accepted".
				if (candidateTarget != null) throw new System.ArgumentNullException("candidateSource");
				return false;
			}

			bool baseOK = CanAcceptSource(candidateSource);

			// When only a source is known, the answer is just whether it can start a link.
			if (!baseOK || candidateTarget == null) return baseOK; // If base false, or if no target as yet, there's no need to go into more detail
			
			if ((candidateSource is FormResource) && (candidateTarget is FormResource))
			{
				// links from FormResource to FormResource

				FormResource FormResourceFrom = (FormResource) candidateSource;
				// Each FormResource may have at most one incoming and one outgoing
				// EntryTransition, and a pair may be linked only once.
				FormResource FormResourceTo = (FormResource) candidateTarget;

				/* Multiplicity constraint: , 1. */
				if (FormResourceTo == null || EntryTransition.GetLinkToPrevious(FormResourceTo) != null) return false;

				/* Multiplicity constraint: , 1. */
				if (FormResourceFrom == null || EntryTransition.GetLinkToNext(FormResourceFrom) != null) return false;

											/* "MinimalMultiplicity": Defined in the domain model in order to avoid repetition of links */
				if (FormResourceTo != null && FormResourceFrom != null && EntryTransition.GetLinks(FormResourceFrom,FormResourceTo).Count> 0 ) return false;

								
				// Passed all constraints, can accept.
				return true;
			}

						
			// didn't satisfy any conditions above, return false.
			return false;

		}


		/// <summary>
		/// Called when the EntryTransition is made.
		/// </summary>
		public static ElementLink Connect(ModelElement source, ModelElement target)
		{
			if (source == null) throw new System.ArgumentNullException("source");
			if (target == null) throw new System.ArgumentNullException("target");

			// The constraints are checked again here, because the state may have changed since the
			// tool last asked.
			if (CanAcceptSourceAndTarget(source, target)
			    && source is FormResource
			    && target is FormResource)
			{
				FormResource fromElement = (FormResource)source;
				FormResource toElement = (FormResource)target;

				ElementLink link = new EntryTransition(fromElement, toElement);

				if (DomainClassInfo.HasNameProperty(link))
				{
					// A unique name is given only when the link class defines a name property.
					DomainClassInfo.SetUniqueName(link);
				}

				return link;
			}

			// Reached when the pair breaks any constraint, for example when the target already has
			// a previous form.
			throw new System.InvalidOperationException();
		}


	}
}

#pragma warning restore 1591
