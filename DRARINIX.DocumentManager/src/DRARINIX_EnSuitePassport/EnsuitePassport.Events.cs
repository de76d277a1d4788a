/*
 * Lets handlers subscribe to and unsubscribe from 28 completion events of EnsuitePassport without
 * taking a lock. Each event keeps its handlers in its own m_-prefixed backing field. Every add and
 * remove accessor runs the same loop: read the field, build a new immutable delegate list with
 * Delegate.Combine or Delegate.Remove, and publish it with Interlocked.CompareExchange only if the
 * field still holds the list that was read. When another thread changed the field in between, the
 * loop retries from the list that thread stored, so concurrent subscriptions are not lost. The
 * events share no state with each other, and their accessors may run in any order on any thread.
 */
namespace DRARINIX.DocumentManager.DRARINIX_EnSuitePassport {

    public partial class EnsuitePassport {
        
        /// <remarks/>
        public event IsValidSessionCompletedEventHandler IsValidSessionCompleted {
            // Subscribes value by swapping in a whole new invocation list rather than editing the
            // old one. Delegates are immutable, so anyone already holding a reference to the
            // previous list keeps seeing exactly the handlers it had.
            add {
                // Snapshot of the current list, null when nothing is subscribed. It is only a
                // first guess; the loop confirms it before anything is written.
                IsValidSessionCompletedEventHandler inCompletedEventHandler = m_IsValidSessionCompleted;
                // Holds the exact list the current attempt is built from, so CompareExchange can
                // tell whether the field has moved on since it was read.
                IsValidSessionCompletedEventHandler inCompletedEventHandler2;
                do {
                    // Each pass starts from the list returned by the previous CompareExchange,
                    // which is the field's newest value, instead of reading the field again.
                    inCompletedEventHandler2 = inCompletedEventHandler;
                    // Delegate.Combine appends value to the end of the list. With no handlers it
                    // returns value itself, and with a null value it returns the old list
                    // unchanged. A handler already present is added again. The cast is needed
                    // because Combine returns the base Delegate type.
                    IsValidSessionCompletedEventHandler value2 = (IsValidSessionCompletedEventHandler)System.Delegate.Combine(inCompletedEventHandler2, value);
                    // Writes value2 only if the field still holds inCompletedEventHandler2, and
                    // returns what the field held at that moment, so the loop ends exactly when
                    // this write took effect. Example: the field holds A and this thread builds
                    // A+B, but another thread has stored A+C meanwhile. The exchange returns A+C,
                    // the condition sees that A+C differs from A, and the next pass builds A+C+B.
                    inCompletedEventHandler = System.Threading.Interlocked.CompareExchange(ref m_IsValidSessionCompleted, value2, inCompletedEventHandler2);
                } while ((object)inCompletedEventHandler != inCompletedEventHandler2);
            }
            // Unsubscribes with the same read, build and compare-and-swap loop as add, so a
            // removal racing with an add on another thread keeps both effects.
            remove {
                // Starting snapshot. When the field is null there is nothing to remove, and the
                // first pass stores null back, leaving the event empty.
                IsValidSessionCompletedEventHandler inCompletedEventHandler = m_IsValidSessionCompleted;
                IsValidSessionCompletedEventHandler inCompletedEventHandler2;
                do {
                    inCompletedEventHandler2 = inCompletedEventHandler;
                    // Delegate.Remove drops the last occurrence of value's invocation list, so for
                    // A+B+A, removing A leaves A+B. A handler that was never subscribed leaves the
                    // list unchanged. Removing the only handler yields null, which is how the
                    // event returns to having no subscribers.
                    IsValidSessionCompletedEventHandler value2 = (IsValidSessionCompletedEventHandler)System.Delegate.Remove(inCompletedEventHandler2, value);
                    // A failed exchange means another thread replaced the list after the snapshot.
                    // Retrying from the returned list keeps that thread's change and still removes
                    // value from it.
                    inCompletedEventHandler = System.Threading.Interlocked.CompareExchange(ref m_IsValidSessionCompleted, value2, inCompletedEventHandler2);
                } while ((object)inCompletedEventHandler != inCompletedEventHandler2);
            }
        }
        
        /// <remarks/>
        public event IsSessionValidForProductCompletedEventHandler IsSessionValidForProductCompleted {
            // Adds a handler to m_IsSessionValidForProductCompleted. Because Combine appends,
            // handlers on this event run in the order they were subscribed.
            add {
                IsSessionValidForProductCompletedEventHandler inCompletedEventHandler = m_IsSessionValidForProductCompleted;
                IsSessionValidForProductCompletedEventHandler inCompletedEventHandler2;
                do {
                    inCompletedEventHandler2 = inCompletedEventHandler;
                    IsSessionValidForProductCompletedEventHandler value2 = (IsSessionValidForProductCompletedEventHandler)System.Delegate.Combine(inCompletedEventHandler2, value);
                    inCompletedEventHandler = System.Threading.Interlocked.CompareExchange(ref m_IsSessionValidForProductCompleted, value2, inCompletedEventHandler2);
                } while ((object)inCompletedEventHandler != inCompletedEventHandler2);
            }
            remove {
                IsSessionValidForProductCompletedEventHandler inCompletedEventHandler = m_IsSessionValidForProductCompleted;
                IsSessionValidForProductCompletedEventHandler inCompletedEventHandler2;
                do {
                    inCompletedEventHandler2 = inCompletedEventHandler;
                    IsSessionValidForProductCompletedEventHandler value2 = (IsSessionValidForProductCompletedEventHandler)System.Delegate.Remove(inCompletedEventHandler2, value);
                    // The loop condition casts to object so it compares references. Delegate
                    // equality compares handler lists by content, so an equal but distinct list in
                    // the field would otherwise end the loop without value2 having been stored.
                    inCompletedEventHandler = System.Threading.Interlocked.CompareExchange(ref m_IsSessionValidForProductCompleted, value2, inCompletedEventHandler2);
                } while ((object)inCompletedEventHandler != inCompletedEventHandler2);
            }
        }
        
        /// <remarks/>
        public event HasUserLoggedInCompletedEventHandler HasUserLoggedInCompleted {
            // Subscribing the same handler twice puts it in m_HasUserLoggedInCompleted twice. It
            // then runs twice per raise until it has been removed twice.
            add {
                HasUserLoggedInCompletedEventHandler inCompletedEventHandler = m_HasUserLoggedInCompleted;
                HasUserLoggedInCompletedEventHandler inCompletedEventHandler2;
                do {
                    inCompletedEventHandler2 = inCompletedEventHandler;
                    HasUserLoggedInCompletedEventHandler value2 = (HasUserLoggedInCompletedEventHandler)System.Delegate.Combine(inCompletedEventHandler2, value);
                    inCompletedEventHandler = System.Threading.Interlocked.CompareExchange(ref m_HasUserLoggedInCompleted, value2, inCompletedEventHandler2);
                } while ((object)inCompletedEventHandler != inCompletedEventHandler2);
            }
            remove {
                HasUserLoggedInCompletedEventHandler inCompletedEventHandler = m_HasUserLoggedInCompleted;
                HasUserLoggedInCompletedEventHandler inCompletedEventHandler2;
                do {
                    inCompletedEventHandler2 = inCompletedEventHandler;
                    // A delegate built from the same method on the same object counts as equal
                    // here. A freshly created delegate for that method therefore removes one
                    // earlier subscription.
                    HasUserLoggedInCompletedEventHandler value2 = (HasUserLoggedInCompletedEventHandler)System.Delegate.Remove(inCompletedEventHandler2, value);
                    inCompletedEventHandler = System.Threading.Interlocked.CompareExchange(ref m_HasUserLoggedInCompleted, value2, inCompletedEventHandler2);
                } while ((object)inCompletedEventHandler != inCompletedEventHandler2);
            }
        }
        
        /// <remarks/>
        public event LogoutCompletedEventHandler LogoutCompleted {
            // No lock is taken and the loop has no retry limit. Each failed pass means another
            // thread's change to m_LogoutCompleted succeeded, so some thread always makes
            // progress.
            add {
                LogoutCompletedEventHandler inCompletedEventHandler = m_LogoutCompleted;
                LogoutCompletedEventHandler inCompletedEventHandler2;
                do {
                    inCompletedEventHandler2 = inCompletedEventHandler;
                    LogoutCompletedEventHandler value2 = (LogoutCompletedEventHandler)System.Delegate.Combine(inCompletedEventHandler2, value);
                    inCompletedEventHandler = System.Threading.Interlocked.CompareExchange(ref m_LogoutCompleted, value2, inCompletedEventHandler2);
                } while ((object)inCompletedEventHandler != inCompletedEventHandler2);
            }
            remove {
                // Plain read of m_LogoutCompleted. If it is stale, the exchange fails once and the
                // next pass works from the value the exchange reports, so a stale start costs one
                // extra pass, not correctness.
                LogoutCompletedEventHandler inCompletedEventHandler = m_LogoutCompleted;
                LogoutCompletedEventHandler inCompletedEventHandler2;
                do {
                    inCompletedEventHandler2 = inCompletedEventHandler;
                    LogoutCompletedEventHandler value2 = (LogoutCompletedEventHandler)System.Delegate.Remove(inCompletedEventHandler2, value);
                    inCompletedEventHandler = System.Threading.Interlocked.CompareExchange(ref m_LogoutCompleted, value2, inCompletedEventHandler2);
                } while ((object)inCompletedEventHandler != inCompletedEventHandler2);
            }
        }
        
        /// <remarks/>
        public event LogoutUserFromAppCompletedEventHandler LogoutUserFromAppCompleted {
            // m_LogoutUserFromAppCompleted belongs to this event alone. Subscribing or
            // unsubscribing here never touches the backing field of any other event in the class.
            add {
                LogoutUserFromAppCompletedEventHandler inCompletedEventHandler = m_LogoutUserFromAppCompleted;
                LogoutUserFromAppCompletedEventHandler inCompletedEventHandler2;
                do {
                    inCompletedEventHandler2 = inCompletedEventHandler;
                    LogoutUserFromAppCompletedEventHandler value2 = (LogoutUserFromAppCompletedEventHandler)System.Delegate.Combine(inCompletedEventHandler2, value);
                    inCompletedEventHandler = System.Threading.Interlocked.CompareExchange(ref m_LogoutUserFromAppCompleted, value2, inCompletedEventHandler2);
                } while ((object)inCompletedEventHandler != inCompletedEventHandler2);
            }
            remove {
                LogoutUserFromAppCompletedEventHandler inCompletedEventHandler = m_LogoutUserFromAppCompleted;
                LogoutUserFromAppCompletedEventHandler inCompletedEventHandler2;
                do {
                    inCompletedEventHandler2 = inCompletedEventHandler;
                    // When value is itself a multicast list, Remove takes out a matching
                    // contiguous run. From A+B+C, removing B+C leaves A, while removing A+C leaves
                    // the list unchanged because A and C are not adjacent.
                    LogoutUserFromAppCompletedEventHandler value2 = (LogoutUserFromAppCompletedEventHandler)System.Delegate.Remove(inCompletedEventHandler2, value);
                    inCompletedEventHandler = System.Threading.Interlocked.CompareExchange(ref m_LogoutUserFromAppCompleted, value2, inCompletedEventHandler2);
                } while ((object)inCompletedEventHandler != inCompletedEventHandler2);
            }
        }
        
        /// <remarks/>
        public event IsUserAvailableCompletedEventHandler IsUserAvailableCompleted {
            add {
                IsUserAvailableCompletedEventHandler inCompletedEventHandler = m_IsUserAvailableCompleted;
                IsUserAvailableCompletedEventHandler inCompletedEventHandler2;
                do {
                    inCompletedEventHandler2 = inCompletedEventHandler;
                    // value2 is built fresh on every pass and discarded if the exchange fails, so
                    // no partly built list ever reaches m_IsUserAvailableCompleted.
                    IsUserAvailableCompletedEventHandler value2 = (IsUserAvailableCompletedEventHandler)System.Delegate.Combine(inCompletedEventHandler2, value);
                    inCompletedEventHandler = System.Threading.Interlocked.CompareExchange(ref m_IsUserAvailableCompleted, value2, inCompletedEventHandler2);
                } while ((object)inCompletedEventHandler != inCompletedEventHandler2);
            }
            // Removing a handler that was never added to m_IsUserAvailableCompleted builds nothing
            // new. Remove returns the current list itself, and the exchange stores that same
            // reference back.
            remove {
                IsUserAvailableCompletedEventHandler inCompletedEventHandler = m_IsUserAvailableCompleted;
                IsUserAvailableCompletedEventHandler inCompletedEventHandler2;
                do {
                    inCompletedEventHandler2 = inCompletedEventHandler;
                    IsUserAvailableCompletedEventHandler value2 = (IsUserAvailableCompletedEventHandler)System.Delegate.Remove(inCompletedEventHandler2, value);
                    inCompletedEventHandler = System.Threading.Interlocked.CompareExchange(ref m_IsUserAvailableCompleted, value2, inCompletedEventHandler2);
                } while ((object)inCompletedEventHandler != inCompletedEventHandler2);
            }
        }
        
        /// <remarks/>
        public event ActivateBorrowLicenseCompletedEventHandler ActivateBorrowLicenseCompleted {
            // Adding a null handler to m_ActivateBorrowLicenseCompleted changes nothing. Combine
            // returns the existing list, which the exchange then writes over itself.
            add {
                ActivateBorrowLicenseCompletedEventHandler inCompletedEventHandler = m_ActivateBorrowLicenseCompleted;
                ActivateBorrowLicenseCompletedEventHandler inCompletedEventHandler2;
                do {
                    inCompletedEventHandler2 = inCompletedEventHandler;
                    ActivateBorrowLicenseCompletedEventHandler value2 = (ActivateBorrowLicenseCompletedEventHandler)System.Delegate.Combine(inCompletedEventHandler2, value);
                    inCompletedEventHandler = System.Threading.Interlocked.CompareExchange(ref m_ActivateBorrowLicenseCompleted, value2, inCompletedEventHandler2);
                } while ((object)inCompletedEventHandler != inCompletedEventHandler2);
            }
            remove {
                ActivateBorrowLicenseCompletedEventHandler inCompletedEventHandler = m_ActivateBorrowLicenseCompleted;
                ActivateBorrowLicenseCompletedEventHandler inCompletedEventHandler2;
                do {
                    inCompletedEventHandler2 = inCompletedEventHandler;
                    ActivateBorrowLicenseCompletedEventHandler value2 = (ActivateBorrowLicenseCompletedEventHandler)System.Delegate.Remove(inCompletedEventHandler2, value);
                    // If the field changed and then returned to the very instance held in
                    // inCompletedEventHandler2, this exchange still succeeds. That outcome is
                    // harmless, because the list value2 was derived from is exactly what the field
                    // holds again.
                    inCompletedEventHandler = System.Threading.Interlocked.CompareExchange(ref m_ActivateBorrowLicenseCompleted, value2, inCompletedEventHandler2);
                } while ((object)inCompletedEventHandler != inCompletedEventHandler2);
            }
        }
        
        /// <remarks/>
        public event DeActivateBorrowLicenseCompletedEventHandler DeActivateBorrowLicenseCompleted {
            // Interlocked.CompareExchange is a full memory barrier. Once the loop ends, the new
            // list in m_DeActivateBorrowLicenseCompleted is visible to threads that read the field
            // afterwards.
            add {
                DeActivateBorrowLicenseCompletedEventHandler inCompletedEventHandler = m_DeActivateBorrowLicenseCompleted;
                DeActivateBorrowLicenseCompletedEventHandler inCompletedEventHandler2;
                do {
                    inCompletedEventHandler2 = inCompletedEventHandler;
                    DeActivateBorrowLicenseCompletedEventHandler value2 = (DeActivateBorrowLicenseCompletedEventHandler)System.Delegate.Combine(inCompletedEventHandler2, value);
                    inCompletedEventHandler = System.Threading.Interlocked.CompareExchange(ref m_DeActivateBorrowLicenseCompleted, value2, inCompletedEventHandler2);
                } while ((object)inCompletedEventHandler != inCompletedEventHandler2);
            }
            remove {
                DeActivateBorrowLicenseCompletedEventHandler inCompletedEventHandler = m_DeActivateBorrowLicenseCompleted;
                DeActivateBorrowLicenseCompletedEventHandler inCompletedEventHandler2;
                do {
                    inCompletedEventHandler2 = inCompletedEventHandler;
                    // Remove searches from the end. With A+B+A in the field and value A, the
                    // result is A+B, so the earlier subscription of A stays.
                    DeActivateBorrowLicenseCompletedEventHandler value2 = (DeActivateBorrowLicenseCompletedEventHandler)System.Delegate.Remove(inCompletedEventHandler2, value);
                    inCompletedEventHandler = System.Threading.Interlocked.CompareExchange(ref m_DeActivateBorrowLicenseCompleted, value2, inCompletedEventHandler2);
                } while ((object)inCompletedEventHandler != inCompletedEventHandler2);
            }
        }
        
        /// <remarks/>
        public event AddUserCompletedEventHandler AddUserCompleted {
            add {
                AddUserCompletedEventHandler inCompletedEventHandler = m_AddUserCompleted;
                AddUserCompletedEventHandler inCompletedEventHandler2;
                do {
                    inCompletedEventHandler2 = inCompletedEventHandler;
                    // Worked case for m_AddUserCompleted: if the field is null and value is H,
                    // value2 is H itself. If the field is H and value is K, value2 is a new
                    // two-entry list H+K, and H is left untouched.
                    AddUserCompletedEventHandler value2 = (AddUserCompletedEventHandler)System.Delegate.Combine(inCompletedEventHandler2, value);
                    inCompletedEventHandler = System.Threading.Interlocked.CompareExchange(ref m_AddUserCompleted, value2, inCompletedEventHandler2);
                } while ((object)inCompletedEventHandler != inCompletedEventHandler2);
            }
            // Each pass calls Remove on the freshest list, so a handler added by another thread
            // while this loop runs is kept in the result.
            remove {
                AddUserCompletedEventHandler inCompletedEventHandler = m_AddUserCompleted;
                AddUserCompletedEventHandler inCompletedEventHandler2;
                do {
                    inCompletedEventHandler2 = inCompletedEventHandler;
                    AddUserCompletedEventHandler value2 = (AddUserCompletedEventHandler)System.Delegate.Remove(inCompletedEventHandler2, value);
                    inCompletedEventHandler = System.Threading.Interlocked.CompareExchange(ref m_AddUserCompleted, value2, inCompletedEventHandler2);
                } while ((object)inCompletedEventHandler != inCompletedEventHandler2);
            }
        }
        
        /// <remarks/>
        public event AddNewUserCompletedEventHandler AddNewUserCompleted {
            // Both accessors of AddNewUserCompleted may be called from different threads at the
            // same time. The compare-and-swap makes each one take effect as if it had run alone.
            add {
                AddNewUserCompletedEventHandler inCompletedEventHandler = m_AddNewUserCompleted;
                AddNewUserCompletedEventHandler inCompletedEventHandler2;
                do {
                    inCompletedEventHandler2 = inCompletedEventHandler;
                    AddNewUserCompletedEventHandler value2 = (AddNewUserCompletedEventHandler)System.Delegate.Combine(inCompletedEventHandler2, value);
                    inCompletedEventHandler = System.Threading.Interlocked.CompareExchange(ref m_AddNewUserCompleted, value2, inCompletedEventHandler2);
                } while ((object)inCompletedEventHandler != inCompletedEventHandler2);
            }
            remove {
                AddNewUserCompletedEventHandler inCompletedEventHandler = m_AddNewUserCompleted;
                AddNewUserCompletedEventHandler inCompletedEventHandler2;
                do {
                    inCompletedEventHandler2 = inCompletedEventHandler;
                    AddNewUserCompletedEventHandler value2 = (AddNewUserCompletedEventHandler)System.Delegate.Remove(inCompletedEventHandler2, value);
                    // Removing the last handler stores null into m_AddNewUserCompleted, the same
                    // state as a field that was never subscribed to. The next add then starts from
                    // null again.
                    inCompletedEventHandler = System.Threading.Interlocked.CompareExchange(ref m_AddNewUserCompleted, value2, inCompletedEventHandler2);
                } while ((object)inCompletedEventHandler != inCompletedEventHandler2);
            }
        }
        
        /// <remarks/>
        public event AddApplicationForUserCompletedEventHandler AddApplicationForUserCompleted {
            // Trace of two subscribers racing on m_AddApplicationForUserCompleted: both read null,
            // and one stores X. The other's exchange returns X instead of null, so its second pass
            // stores X+Y.
            add {
                AddApplicationForUserCompletedEventHandler inCompletedEventHandler = m_AddApplicationForUserCompleted;
                AddApplicationForUserCompletedEventHandler inCompletedEventHandler2;
                do {
                    inCompletedEventHandler2 = inCompletedEventHandler;
                    AddApplicationForUserCompletedEventHandler value2 = (AddApplicationForUserCompletedEventHandler)System.Delegate.Combine(inCompletedEventHandler2, value);
                    inCompletedEventHandler = System.Threading.Interlocked.CompareExchange(ref m_AddApplicationForUserCompleted, value2, inCompletedEventHandler2);
                } while ((object)inCompletedEventHandler != inCompletedEventHandler2);
            }
            remove {
                AddApplicationForUserCompletedEventHandler inCompletedEventHandler = m_AddApplicationForUserCompleted;
                AddApplicationForUserCompletedEventHandler inCompletedEventHandler2;
                do {
                    inCompletedEventHandler2 = inCompletedEventHandler;
                    // The cast back to AddApplicationForUserCompletedEventHandler holds because
                    // Remove returns either null or a delegate of the same type as the list it was
                    // given.
                    AddApplicationForUserCompletedEventHandler value2 = (AddApplicationForUserCompletedEventHandler)System.Delegate.Remove(inCompletedEventHandler2, value);
                    inCompletedEventHandler = System.Threading.Interlocked.CompareExchange(ref m_AddApplicationForUserCompleted, value2, inCompletedEventHandler2);
                } while ((object)inCompletedEventHandler != inCompletedEventHandler2);
            }
        }
        
        /// <remarks/>
        public event AddBorrowCompletedEventHandler AddBorrowCompleted {
            // Because the old list is replaced rather than edited, code that copied
            // m_AddBorrowCompleted before this add keeps the handlers it copied. Only later reads
            // see the new one.
            add {
                AddBorrowCompletedEventHandler inCompletedEventHandler = m_AddBorrowCompleted;
                AddBorrowCompletedEventHandler inCompletedEventHandler2;
                do {
                    inCompletedEventHandler2 = inCompletedEventHandler;
                    AddBorrowCompletedEventHandler value2 = (AddBorrowCompletedEventHandler)System.Delegate.Combine(inCompletedEventHandler2, value);
                    inCompletedEventHandler = System.Threading.Interlocked.CompareExchange(ref m_AddBorrowCompleted, value2, inCompletedEventHandler2);
                } while ((object)inCompletedEventHandler != inCompletedEventHandler2);
            }
            remove {
                AddBorrowCompletedEventHandler inCompletedEventHandler = m_AddBorrowCompleted;
                AddBorrowCompletedEventHandler inCompletedEventHandler2;
                do {
                    inCompletedEventHandler2 = inCompletedEventHandler;
                    // Remove on an empty m_AddBorrowCompleted returns null, so unsubscribing from
                    // an event with no handlers finishes in one pass and changes nothing.
                    AddBorrowCompletedEventHandler value2 = (AddBorrowCompletedEventHandler)System.Delegate.Remove(inCompletedEventHandler2, value);
                    inCompletedEventHandler = System.Threading.Interlocked.CompareExchange(ref m_AddBorrowCompleted, value2, inCompletedEventHandler2);
                } while ((object)inCompletedEventHandler != inCompletedEventHandler2);
            }
        }
        
        /// <remarks/>
        public event DeleteBorrowCompletedEventHandler DeleteBorrowCompleted {
            add {
                // inCompletedEventHandler carries the field's value between passes: first from
                // this read, then from each CompareExchange result.
                DeleteBorrowCompletedEventHandler inCompletedEventHandler = m_DeleteBorrowCompleted;
                DeleteBorrowCompletedEventHandler inCompletedEventHandler2;
                do {
                    inCompletedEventHandler2 = inCompletedEventHandler;
                    DeleteBorrowCompletedEventHandler value2 = (DeleteBorrowCompletedEventHandler)System.Delegate.Combine(inCompletedEventHandler2, value);
                    inCompletedEventHandler = System.Threading.Interlocked.CompareExchange(ref m_DeleteBorrowCompleted, value2, inCompletedEventHandler2);
                } while ((object)inCompletedEventHandler != inCompletedEventHandler2);
            }
            // A removal from m_DeleteBorrowCompleted and a concurrent add of another handler both
            // survive. Whichever exchange loses retries against the winner's list.
            remove {
                DeleteBorrowCompletedEventHandler inCompletedEventHandler = m_DeleteBorrowCompleted;
                DeleteBorrowCompletedEventHandler inCompletedEventHandler2;
                do {
                    inCompletedEventHandler2 = inCompletedEventHandler;
                    DeleteBorrowCompletedEventHandler value2 = (DeleteBorrowCompletedEventHandler)System.Delegate.Remove(inCompletedEventHandler2, value);
                    inCompletedEventHandler = System.Threading.Interlocked.CompareExchange(ref m_DeleteBorrowCompleted, value2, inCompletedEventHandler2);
                } while ((object)inCompletedEventHandler != inCompletedEventHandler2);
            }
        }
        
        /// <remarks/>
        public event AddBorrowHistoryCompletedEventHandler AddBorrowHistoryCompleted {
            // To unsubscribe later, keep the delegate that was added, because Remove only takes
            // out a delegate equal to the one passed in.
            add {
                AddBorrowHistoryCompletedEventHandler inCompletedEventHandler = m_AddBorrowHistoryCompleted;
                AddBorrowHistoryCompletedEventHandler inCompletedEventHandler2;
                do {
                    inCompletedEventHandler2 = inCompletedEventHandler;
                    AddBorrowHistoryCompletedEventHandler value2 = (AddBorrowHistoryCompletedEventHandler)System.Delegate.Combine(inCompletedEventHandler2, value);
                    inCompletedEventHandler = System.Threading.Interlocked.CompareExchange(ref m_AddBorrowHistoryCompleted, value2, inCompletedEventHandler2);
                } while ((object)inCompletedEventHandler != inCompletedEventHandler2);
            }
            // With no contention the loop body runs once: one Remove, one exchange, and the
            // condition fails immediately.
            remove {
                AddBorrowHistoryCompletedEventHandler inCompletedEventHandler = m_AddBorrowHistoryCompleted;
                AddBorrowHistoryCompletedEventHandler inCompletedEventHandler2;
                do {
                    inCompletedEventHandler2 = inCompletedEventHandler;
                    AddBorrowHistoryCompletedEventHandler value2 = (AddBorrowHistoryCompletedEventHandler)System.Delegate.Remove(inCompletedEventHandler2, value);
                    inCompletedEventHandler = System.Threading.Interlocked.CompareExchange(ref m_AddBorrowHistoryCompleted, value2, inCompletedEventHandler2);
                } while ((object)inCompletedEventHandler != inCompletedEventHandler2);
            }
        }
        
        /// <remarks/>
        public event LinkUserAndOrderCompletedEventHandler LinkUserAndOrderCompleted {
            // For m_LinkUserAndOrderCompleted, the loop exits only when CompareExchange returns
            // the reference it was told to expect. That is the one case in which the new list was
            // written.
            add {
                LinkUserAndOrderCompletedEventHandler inCompletedEventHandler = m_LinkUserAndOrderCompleted;
                LinkUserAndOrderCompletedEventHandler inCompletedEventHandler2;
                do {
                    inCompletedEventHandler2 = inCompletedEventHandler;
                    LinkUserAndOrderCompletedEventHandler value2 = (LinkUserAndOrderCompletedEventHandler)System.Delegate.Combine(inCompletedEventHandler2, value);
                    inCompletedEventHandler = System.Threading.Interlocked.CompareExchange(ref m_LinkUserAndOrderCompleted, value2, inCompletedEventHandler2);
                } while ((object)inCompletedEventHandler != inCompletedEventHandler2);
            }
            remove {
                LinkUserAndOrderCompletedEventHandler inCompletedEventHandler = m_LinkUserAndOrderCompleted;
                LinkUserAndOrderCompletedEventHandler inCompletedEventHandler2;
                do {
                    // inCompletedEventHandler2 stays fixed for the whole pass, so Remove and the
                    // following exchange both refer to the same expected list.
                    inCompletedEventHandler2 = inCompletedEventHandler;
                    LinkUserAndOrderCompletedEventHandler value2 = (LinkUserAndOrderCompletedEventHandler)System.Delegate.Remove(inCompletedEventHandler2, value);
                    inCompletedEventHandler = System.Threading.Interlocked.CompareExchange(ref m_LinkUserAndOrderCompleted, value2, inCompletedEventHandler2);
                } while ((object)inCompletedEventHandler != inCompletedEventHandler2);
            }
        }
        
        /// <remarks/>
        public event MakeUserAsAdminCompletedEventHandler MakeUserAsAdminCompleted {
            // Code outside the class can only use += and -= on MakeUserAsAdminCompleted. Those
            // operators call this add accessor and the remove accessor below.
            add {
                MakeUserAsAdminCompletedEventHandler inCompletedEventHandler = m_MakeUserAsAdminCompleted;
                MakeUserAsAdminCompletedEventHandler inCompletedEventHandler2;
                do {
                    inCompletedEventHandler2 = inCompletedEventHandler;
                    MakeUserAsAdminCompletedEventHandler value2 = (MakeUserAsAdminCompletedEventHandler)System.Delegate.Combine(inCompletedEventHandler2, value);
                    inCompletedEventHandler = System.Threading.Interlocked.CompareExchange(ref m_MakeUserAsAdminCompleted, value2, inCompletedEventHandler2);
                } while ((object)inCompletedEventHandler != inCompletedEventHandler2);
            }
            remove {
                MakeUserAsAdminCompletedEventHandler inCompletedEventHandler = m_MakeUserAsAdminCompleted;
                MakeUserAsAdminCompletedEventHandler inCompletedEventHandler2;
                do {
                    inCompletedEventHandler2 = inCompletedEventHandler;
                    // If value is null, Remove returns the list unchanged. The exchange then
                    // rewrites the same reference, and the loop ends after one pass.
                    MakeUserAsAdminCompletedEventHandler value2 = (MakeUserAsAdminCompletedEventHandler)System.Delegate.Remove(inCompletedEventHandler2, value);
                    inCompletedEventHandler = System.Threading.Interlocked.CompareExchange(ref m_MakeUserAsAdminCompleted, value2, inCompletedEventHandler2);
                } while ((object)inCompletedEventHandler != inCompletedEventHandler2);
            }
        }
        
        /// <remarks/>
        public event GetUserLoginDetailsCompletedEventHandler GetUserLoginDetailsCompleted {
            add {
                GetUserLoginDetailsCompletedEventHandler inCompletedEventHandler = m_GetUserLoginDetailsCompleted;
                GetUserLoginDetailsCompletedEventHandler inCompletedEventHandler2;
                do {
                    inCompletedEventHandler2 = inCompletedEventHandler;
                    // Combining a multicast value appends all of its entries in order. A field
                    // holding A plus value B+C becomes A+B+C in m_GetUserLoginDetailsCompleted.
                    GetUserLoginDetailsCompletedEventHandler value2 = (GetUserLoginDetailsCompletedEventHandler)System.Delegate.Combine(inCompletedEventHandler2, value);
                    inCompletedEventHandler = System.Threading.Interlocked.CompareExchange(ref m_GetUserLoginDetailsCompleted, value2, inCompletedEventHandler2);
                } while ((object)inCompletedEventHandler != inCompletedEventHandler2);
            }
            // Unsubscribing a handler that is absent from GetUserLoginDetailsCompleted does not
            // throw. The list is simply left as it was.
            remove {
                GetUserLoginDetailsCompletedEventHandler inCompletedEventHandler = m_GetUserLoginDetailsCompleted;
                GetUserLoginDetailsCompletedEventHandler inCompletedEventHandler2;
                do {
                    inCompletedEventHandler2 = inCompletedEventHandler;
                    GetUserLoginDetailsCompletedEventHandler value2 = (GetUserLoginDetailsCompletedEventHandler)System.Delegate.Remove(inCompletedEventHandler2, value);
                    inCompletedEventHandler = System.Threading.Interlocked.CompareExchange(ref m_GetUserLoginDetailsCompleted, value2, inCompletedEventHandler2);
                } while ((object)inCompletedEventHandler != inCompletedEventHandler2);
            }
        }
        
        /// <remarks/>
        public event GetCompanyNameFromOrderCompletedEventHandler GetCompanyNameFromOrderCompleted {
            // The do-while form guarantees at least one Combine and one exchange, even when
            // m_GetCompanyNameFromOrderCompleted is null on entry.
            add {
                GetCompanyNameFromOrderCompletedEventHandler inCompletedEventHandler = m_GetCompanyNameFromOrderCompleted;
                GetCompanyNameFromOrderCompletedEventHandler inCompletedEventHandler2;
                do {
                    inCompletedEventHandler2 = inCompletedEventHandler;
                    GetCompanyNameFromOrderCompletedEventHandler value2 = (GetCompanyNameFromOrderCompletedEventHandler)System.Delegate.Combine(inCompletedEventHandler2, value);
                    inCompletedEventHandler = System.Threading.Interlocked.CompareExchange(ref m_GetCompanyNameFromOrderCompleted, value2, inCompletedEventHandler2);
                } while ((object)inCompletedEventHandler != inCompletedEventHandler2);
            }
            remove {
                GetCompanyNameFromOrderCompletedEventHandler inCompletedEventHandler = m_GetCompanyNameFromOrderCompleted;
                GetCompanyNameFromOrderCompletedEventHandler inCompletedEventHandler2;
                do {
                    inCompletedEventHandler2 = inCompletedEventHandler;
                    GetCompanyNameFromOrderCompletedEventHandler value2 = (GetCompanyNameFromOrderCompletedEventHandler)System.Delegate.Remove(inCompletedEventHandler2, value);
                    // The expected value for the exchange is the list Remove was applied to. If
                    // the field no longer holds it, the pass is discarded and repeated with the
                    // reported list.
                    inCompletedEventHandler = System.Threading.Interlocked.CompareExchange(ref m_GetCompanyNameFromOrderCompleted, value2, inCompletedEventHandler2);
                } while ((object)inCompletedEventHandler != inCompletedEventHandler2);
            }
        }
        
        /// <remarks/>
        public event GetSubUsersListCompletedEventHandler GetSubUsersListCompleted {
            // The handler count of m_GetSubUsersListCompleted grows by the number of entries in
            // value on each successful add, because duplicates are not merged.
            add {
                GetSubUsersListCompletedEventHandler inCompletedEventHandler = m_GetSubUsersListCompleted;
                GetSubUsersListCompletedEventHandler inCompletedEventHandler2;
                do {
                    inCompletedEventHandler2 = inCompletedEventHandler;
                    GetSubUsersListCompletedEventHandler value2 = (GetSubUsersListCompletedEventHandler)System.Delegate.Combine(inCompletedEventHandler2, value);
                    inCompletedEventHandler = System.Threading.Interlocked.CompareExchange(ref m_GetSubUsersListCompleted, value2, inCompletedEventHandler2);
                } while ((object)inCompletedEventHandler != inCompletedEventHandler2);
            }
            // After this accessor returns, one fewer copy of value is in the list. If it had been
            // added only once, and no other thread adds it again, it is gone entirely.
            remove {
                GetSubUsersListCompletedEventHandler inCompletedEventHandler = m_GetSubUsersListCompleted;
                GetSubUsersListCompletedEventHandler inCompletedEventHandler2;
                do {
                    inCompletedEventHandler2 = inCompletedEventHandler;
                    GetSubUsersListCompletedEventHandler value2 = (GetSubUsersListCompletedEventHandler)System.Delegate.Remove(inCompletedEventHandler2, value);
                    inCompletedEventHandler = System.Threading.Interlocked.CompareExchange(ref m_GetSubUsersListCompleted, value2, inCompletedEventHandler2);
                } while ((object)inCompletedEventHandler != inCompletedEventHandler2);
            }
        }
        
        /// <remarks/>
        public event GetUserDetailsCompletedEventHandler GetUserDetailsCompleted {
            add {
                GetUserDetailsCompletedEventHandler inCompletedEventHandler = m_GetUserDetailsCompleted;
                GetUserDetailsCompletedEventHandler inCompletedEventHandler2;
                do {
                    inCompletedEventHandler2 = inCompletedEventHandler;
                    // Combine changes neither inCompletedEventHandler2 nor value; its result is a
                    // separate list. That is what lets a failed exchange leave the field exactly
                    // as the other thread left it.
                    GetUserDetailsCompletedEventHandler value2 = (GetUserDetailsCompletedEventHandler)System.Delegate.Combine(inCompletedEventHandler2, value);
                    inCompletedEventHandler = System.Threading.Interlocked.CompareExchange(ref m_GetUserDetailsCompleted, value2, inCompletedEventHandler2);
                } while ((object)inCompletedEventHandler != inCompletedEventHandler2);
            }
            remove {
                // Starting point for removing from GetUserDetailsCompleted. The variable is reused
                // on later passes to hold what CompareExchange found in the field.
                GetUserDetailsCompletedEventHandler inCompletedEventHandler = m_GetUserDetailsCompleted;
                GetUserDetailsCompletedEventHandler inCompletedEventHandler2;
                do {
                    inCompletedEventHandler2 = inCompletedEventHandler;
                    GetUserDetailsCompletedEventHandler value2 = (GetUserDetailsCompletedEventHandler)System.Delegate.Remove(inCompletedEventHandler2, value);
                    inCompletedEventHandler = System.Threading.Interlocked.CompareExchange(ref m_GetUserDetailsCompleted, value2, inCompletedEventHandler2);
                } while ((object)inCompletedEventHandler != inCompletedEventHandler2);
            }
        }
        
        /// <remarks/>
        public event GetAdminForTheOrderCompletedEventHandler GetAdminForTheOrderCompleted {
            // Contention arises only between accessors of this same event on
            // m_GetAdminForTheOrderCompleted. A burst of subscriptions to it may make some callers
            // loop several times before their exchange wins.
            add {
                GetAdminForTheOrderCompletedEventHandler inCompletedEventHandler = m_GetAdminForTheOrderCompleted;
                GetAdminForTheOrderCompletedEventHandler inCompletedEventHandler2;
                do {
                    inCompletedEventHandler2 = inCompletedEventHandler;
                    GetAdminForTheOrderCompletedEventHandler value2 = (GetAdminForTheOrderCompletedEventHandler)System.Delegate.Combine(inCompletedEventHandler2, value);
                    inCompletedEventHandler = System.Threading.Interlocked.CompareExchange(ref m_GetAdminForTheOrderCompleted, value2, inCompletedEventHandler2);
                } while ((object)inCompletedEventHandler != inCompletedEventHandler2);
            }
            remove {
                GetAdminForTheOrderCompletedEventHandler inCompletedEventHandler = m_GetAdminForTheOrderCompleted;
                GetAdminForTheOrderCompletedEventHandler inCompletedEventHandler2;
                do {
                    inCompletedEventHandler2 = inCompletedEventHandler;
                    // Equality for removal compares the method and the target object. Two
                    // delegates for one static method match, since neither has a target.
                    GetAdminForTheOrderCompletedEventHandler value2 = (GetAdminForTheOrderCompletedEventHandler)System.Delegate.Remove(inCompletedEventHandler2, value);
                    inCompletedEventHandler = System.Threading.Interlocked.CompareExchange(ref m_GetAdminForTheOrderCompleted, value2, inCompletedEventHandler2);
                } while ((object)inCompletedEventHandler != inCompletedEventHandler2);
            }
        }
        
        /// <remarks/>
        public event RenewSessionLicenseCompletedEventHandler RenewSessionLicenseCompleted {
            // A caller registering for RenewSessionLicenseCompleted never blocks waiting for
            // another thread. It only repeats its own short computation.
            add {
                RenewSessionLicenseCompletedEventHandler inCompletedEventHandler = m_RenewSessionLicenseCompleted;
                RenewSessionLicenseCompletedEventHandler inCompletedEventHandler2;
                do {
                    inCompletedEventHandler2 = inCompletedEventHandler;
                    RenewSessionLicenseCompletedEventHandler value2 = (RenewSessionLicenseCompletedEventHandler)System.Delegate.Combine(inCompletedEventHandler2, value);
                    inCompletedEventHandler = System.Threading.Interlocked.CompareExchange(ref m_RenewSessionLicenseCompleted, value2, inCompletedEventHandler2);
                } while ((object)inCompletedEventHandler != inCompletedEventHandler2);
            }
            remove {
                RenewSessionLicenseCompletedEventHandler inCompletedEventHandler = m_RenewSessionLicenseCompleted;
                RenewSessionLicenseCompletedEventHandler inCompletedEventHandler2;
                do {
                    inCompletedEventHandler2 = inCompletedEventHandler;
                    RenewSessionLicenseCompletedEventHandler value2 = (RenewSessionLicenseCompletedEventHandler)System.Delegate.Remove(inCompletedEventHandler2, value);
                    // Three removers racing on A+B+C, each removing a different handler, end with
                    // null after their retries. Every successful exchange shrinks the list, and
                    // every loser recomputes from the smaller list.
                    inCompletedEventHandler = System.Threading.Interlocked.CompareExchange(ref m_RenewSessionLicenseCompleted, value2, inCompletedEventHandler2);
                } while ((object)inCompletedEventHandler != inCompletedEventHandler2);
            }
        }
        
        /// <remarks/>
        public event DeleteApplicationForUserCompletedEventHandler DeleteApplicationForUserCompleted {
            // m_DeleteApplicationForUserCompleted holds null, one handler or a multicast list.
            // This accessor accepts all three starting states because Combine handles a null first
            // argument.
            add {
                DeleteApplicationForUserCompletedEventHandler inCompletedEventHandler = m_DeleteApplicationForUserCompleted;
                DeleteApplicationForUserCompletedEventHandler inCompletedEventHandler2;
                do {
                    inCompletedEventHandler2 = inCompletedEventHandler;
                    DeleteApplicationForUserCompletedEventHandler value2 = (DeleteApplicationForUserCompletedEventHandler)System.Delegate.Combine(inCompletedEventHandler2, value);
                    inCompletedEventHandler = System.Threading.Interlocked.CompareExchange(ref m_DeleteApplicationForUserCompleted, value2, inCompletedEventHandler2);
                } while ((object)inCompletedEventHandler != inCompletedEventHandler2);
            }
            remove {
                DeleteApplicationForUserCompletedEventHandler inCompletedEventHandler = m_DeleteApplicationForUserCompleted;
                DeleteApplicationForUserCompletedEventHandler inCompletedEventHandler2;
                do {
                    inCompletedEventHandler2 = inCompletedEventHandler;
                    // Removing the whole current list at once, such as passing A+B when the field
                    // is exactly A+B, leaves null, the same result as removing each handler in
                    // turn.
                    DeleteApplicationForUserCompletedEventHandler value2 = (DeleteApplicationForUserCompletedEventHandler)System.Delegate.Remove(inCompletedEventHandler2, value);
                    inCompletedEventHandler = System.Threading.Interlocked.CompareExchange(ref m_DeleteApplicationForUserCompleted, value2, inCompletedEventHandler2);
                } while ((object)inCompletedEventHandler != inCompletedEventHandler2);
            }
        }
        
        /// <remarks/>
        public event GetActiveFlagCompletedEventHandler GetActiveFlagCompleted {
            add {
                GetActiveFlagCompletedEventHandler inCompletedEventHandler = m_GetActiveFlagCompleted;
                GetActiveFlagCompletedEventHandler inCompletedEventHandler2;
                do {
                    inCompletedEventHandler2 = inCompletedEventHandler;
                    // Example for m_GetActiveFlagCompleted: with A+B stored and value C, value2 is
                    // A+B+C. If the exchange fails because B was removed meanwhile, the retry
                    // yields A+C.
                    GetActiveFlagCompletedEventHandler value2 = (GetActiveFlagCompletedEventHandler)System.Delegate.Combine(inCompletedEventHandler2, value);
                    inCompletedEventHandler = System.Threading.Interlocked.CompareExchange(ref m_GetActiveFlagCompleted, value2, inCompletedEventHandler2);
                } while ((object)inCompletedEventHandler != inCompletedEventHandler2);
            }
            // Same retry discipline as the add accessor above, except that Remove builds the
            // candidate list instead of Combine.
            remove {
                GetActiveFlagCompletedEventHandler inCompletedEventHandler = m_GetActiveFlagCompleted;
                GetActiveFlagCompletedEventHandler inCompletedEventHandler2;
                do {
                    inCompletedEventHandler2 = inCompletedEventHandler;
                    GetActiveFlagCompletedEventHandler value2 = (GetActiveFlagCompletedEventHandler)System.Delegate.Remove(inCompletedEventHandler2, value);
                    inCompletedEventHandler = System.Threading.Interlocked.CompareExchange(ref m_GetActiveFlagCompleted, value2, inCompletedEventHandler2);
                } while ((object)inCompletedEventHandler != inCompletedEventHandler2);
            }
        }
        
        /// <remarks/>
        public event EditUserCompletedEventHandler EditUserCompleted {
            // Once this add returns, a read of m_EditUserCompleted on any thread yields a list
            // that includes value, until a later removal takes it out.
            add {
                EditUserCompletedEventHandler inCompletedEventHandler = m_EditUserCompleted;
                EditUserCompletedEventHandler inCompletedEventHandler2;
                do {
                    inCompletedEventHandler2 = inCompletedEventHandler;
                    EditUserCompletedEventHandler value2 = (EditUserCompletedEventHandler)System.Delegate.Combine(inCompletedEventHandler2, value);
                    inCompletedEventHandler = System.Threading.Interlocked.CompareExchange(ref m_EditUserCompleted, value2, inCompletedEventHandler2);
                } while ((object)inCompletedEventHandler != inCompletedEventHandler2);
            }
            remove {
                EditUserCompletedEventHandler inCompletedEventHandler = m_EditUserCompleted;
                EditUserCompletedEventHandler inCompletedEventHandler2;
                do {
                    inCompletedEventHandler2 = inCompletedEventHandler;
                    // When value occurs twice in the list, one call removes only the later copy,
                    // so EditUserCompleted still calls that handler once.
                    EditUserCompletedEventHandler value2 = (EditUserCompletedEventHandler)System.Delegate.Remove(inCompletedEventHandler2, value);
                    inCompletedEventHandler = System.Threading.Interlocked.CompareExchange(ref m_EditUserCompleted, value2, inCompletedEventHandler2);
                } while ((object)inCompletedEventHandler != inCompletedEventHandler2);
            }
        }
        
        /// <remarks/>
        public event GetAllUsersCompletedEventHandler GetAllUsersCompleted {
            add {
                GetAllUsersCompletedEventHandler inCompletedEventHandler = m_GetAllUsersCompleted;
                GetAllUsersCompletedEventHandler inCompletedEventHandler2;
                do {
                    inCompletedEventHandler2 = inCompletedEventHandler;
                    // If the exchange below fails, this value2 is dropped, and the next pass
                    // combines value with the newer list instead. value is therefore added once,
                    // however many passes run.
                    GetAllUsersCompletedEventHandler value2 = (GetAllUsersCompletedEventHandler)System.Delegate.Combine(inCompletedEventHandler2, value);
                    inCompletedEventHandler = System.Threading.Interlocked.CompareExchange(ref m_GetAllUsersCompleted, value2, inCompletedEventHandler2);
                } while ((object)inCompletedEventHandler != inCompletedEventHandler2);
            }
            // Unsubscribing from GetAllUsersCompleted only swaps the reference in
            // m_GetAllUsersCompleted. A list obtained from the field before the swap still
            // contains value.
            remove {
                GetAllUsersCompletedEventHandler inCompletedEventHandler = m_GetAllUsersCompleted;
                GetAllUsersCompletedEventHandler inCompletedEventHandler2;
                do {
                    inCompletedEventHandler2 = inCompletedEventHandler;
                    GetAllUsersCompletedEventHandler value2 = (GetAllUsersCompletedEventHandler)System.Delegate.Remove(inCompletedEventHandler2, value);
                    inCompletedEventHandler = System.Threading.Interlocked.CompareExchange(ref m_GetAllUsersCompleted, value2, inCompletedEventHandler2);
                } while ((object)inCompletedEventHandler != inCompletedEventHandler2);
            }
        }
        
        /// <remarks/>
        public event GetAllUsersWithRetriesCompletedEventHandler GetAllUsersWithRetriesCompleted {
            // The loop here repeats only when m_GetAllUsersWithRetriesCompleted was changed by
            // another thread between the read and the exchange.
            add {
                GetAllUsersWithRetriesCompletedEventHandler inCompletedEventHandler = m_GetAllUsersWithRetriesCompleted;
                GetAllUsersWithRetriesCompletedEventHandler inCompletedEventHandler2;
                do {
                    inCompletedEventHandler2 = inCompletedEventHandler;
                    GetAllUsersWithRetriesCompletedEventHandler value2 = (GetAllUsersWithRetriesCompletedEventHandler)System.Delegate.Combine(inCompletedEventHandler2, value);
                    inCompletedEventHandler = System.Threading.Interlocked.CompareExchange(ref m_GetAllUsersWithRetriesCompleted, value2, inCompletedEventHandler2);
                } while ((object)inCompletedEventHandler != inCompletedEventHandler2);
            }
            remove {
                GetAllUsersWithRetriesCompletedEventHandler inCompletedEventHandler = m_GetAllUsersWithRetriesCompleted;
                GetAllUsersWithRetriesCompletedEventHandler inCompletedEventHandler2;
                do {
                    inCompletedEventHandler2 = inCompletedEventHandler;
                    // The cast is needed because Delegate.Remove is declared to return Delegate.
                    // The actual object is null or a GetAllUsersWithRetriesCompletedEventHandler.
                    GetAllUsersWithRetriesCompletedEventHandler value2 = (GetAllUsersWithRetriesCompletedEventHandler)System.Delegate.Remove(inCompletedEventHandler2, value);
                    inCompletedEventHandler = System.Threading.Interlocked.CompareExchange(ref m_GetAllUsersWithRetriesCompleted, value2, inCompletedEventHandler2);
                } while ((object)inCompletedEventHandler != inCompletedEventHandler2);
            }
        }
        
        /// <remarks/>
        public event ChangePasswordNewCompletedEventHandler ChangePasswordNewCompleted {
            add {
                ChangePasswordNewCompletedEventHandler inCompletedEventHandler = m_ChangePasswordNewCompleted;
                ChangePasswordNewCompletedEventHandler inCompletedEventHandler2;
                do {
                    inCompletedEventHandler2 = inCompletedEventHandler;
                    // Combine followed by the exchange forms one attempt on
                    // m_ChangePasswordNewCompleted. The attempt counts only when the exchange
                    // reports inCompletedEventHandler2; otherwise the loop repeats.
                    ChangePasswordNewCompletedEventHandler value2 = (ChangePasswordNewCompletedEventHandler)System.Delegate.Combine(inCompletedEventHandler2, value);
                    inCompletedEventHandler = System.Threading.Interlocked.CompareExchange(ref m_ChangePasswordNewCompleted, value2, inCompletedEventHandler2);
                } while ((object)inCompletedEventHandler != inCompletedEventHandler2);
            }
            // Each call ends with exactly one successful exchange, so each -= on
            // ChangePasswordNewCompleted takes out at most one occurrence of value.
            remove {
                ChangePasswordNewCompletedEventHandler inCompletedEventHandler = m_ChangePasswordNewCompleted;
                ChangePasswordNewCompletedEventHandler inCompletedEventHandler2;
                do {
                    inCompletedEventHandler2 = inCompletedEventHandler;
                    ChangePasswordNewCompletedEventHandler value2 = (ChangePasswordNewCompletedEventHandler)System.Delegate.Remove(inCompletedEventHandler2, value);
                    inCompletedEventHandler = System.Threading.Interlocked.CompareExchange(ref m_ChangePasswordNewCompleted, value2, inCompletedEventHandler2);
                } while ((object)inCompletedEventHandler != inCompletedEventHandler2);
            }
        }
    }
}
