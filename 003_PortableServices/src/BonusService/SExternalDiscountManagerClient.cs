/*
 * Wraps a SOAP discount-card service behind Windows Communication Foundation and offers each
 * remote operation in three layers: explicit Begin/End interface methods, a private adapter pair
 * that unpacks arguments from and packs replies into object arrays, and a public ...Async method
 * that raises a ...Completed event. A call to an ...Async method hands the adapter pair and a
 * completion callback to ClientBase.InvokeAsync. InvokeAsync calls the Begin adapter, later calls
 * the End adapter to turn the reply into a one-element result array, and posts the callback, which
 * wraps those results in a typed event argument. The Begin/End methods reach the wire through the
 * nested channel class, which names each operation by a string. Every operation except Authorize
 * takes an ExternalSystemAuthToken as its first argument. The binding and address come from static
 * helpers keyed by a one-member enum.
 */
namespace PortableServices.BonusService {
    using System;
    
    
    /// <summary>
    /// Client for the discount service; DebuggerStepThrough makes the debugger step over its
    /// members, so breakpoints inside them are needed to stop here. Each operation follows the same
    /// pattern, and a new operation needs all of its pieces: three cached delegates, a public
    /// event, an explicit Begin/End pair, OnBegin/OnEnd/OnCompleted adapters, two ...Async
    /// overloads, and a Begin/End pair in the nested channel class.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class SExternalDiscountManagerClient : System.ServiceModel.ClientBase<ISExternalDiscountManager>, ISExternalDiscountManager {
        
        /// <summary>
        /// Authorize's three delegates; like every trio below they stay null until the first
        /// AuthorizeAsync call, then are reused for the life of the instance so later calls
        /// allocate no new delegate objects.
        /// </summary>
        private System.ServiceModel.ClientBase<ISExternalDiscountManager>.BeginOperationDelegate onBeginAuthorizeDelegate;
        
        /// <summary>
        /// Converts the finished IAsyncResult into the one-element result array that ClientBase
        /// hands to the completion callback.
        /// </summary>
        private System.ServiceModel.ClientBase<ISExternalDiscountManager>.EndOperationDelegate onEndAuthorizeDelegate;
        
        /// <summary>
        /// Runs on the synchronization context captured by InvokeAsync and turns the raw completion
        /// state into the AuthorizeCompleted event.
        /// </summary>
        private System.Threading.SendOrPostCallback onAuthorizeCompletedDelegate;
        
        /// <summary>
        /// GetClientCard's trio; its begin delegate expects a two-element array holding the token
        /// at index 0 and the card at index 1.
        /// </summary>
        private System.ServiceModel.ClientBase<ISExternalDiscountManager>.BeginOperationDelegate onBeginGetClientCardDelegate;
        
        private System.ServiceModel.ClientBase<ISExternalDiscountManager>.EndOperationDelegate onEndGetClientCardDelegate;
        
        private System.Threading.SendOrPostCallback onGetClientCardCompletedDelegate;
        
        /// <summary>
        /// RegisterClientCard's trio; it uses the same token-then-card array layout as
        /// GetClientCard and also ends in a DiscountCardSearchResult.
        /// </summary>
        private System.ServiceModel.ClientBase<ISExternalDiscountManager>.BeginOperationDelegate onBeginRegisterClientCardDelegate;
        
        private System.ServiceModel.ClientBase<ISExternalDiscountManager>.EndOperationDelegate onEndRegisterClientCardDelegate;
        
        private System.Threading.SendOrPostCallback onRegisterClientCardCompletedDelegate;
        
        /// <summary>
        /// CheckDiscountsForBill's trio; this begin delegate expects three elements in the order
        /// token, bill, card.
        /// </summary>
        private System.ServiceModel.ClientBase<ISExternalDiscountManager>.BeginOperationDelegate onBeginCheckDiscountsForBillDelegate;
        
        private System.ServiceModel.ClientBase<ISExternalDiscountManager>.EndOperationDelegate onEndCheckDiscountsForBillDelegate;
        
        private System.Threading.SendOrPostCallback onCheckDiscountsForBillCompletedDelegate;
        
        /// <summary>
        /// CheckBonuses' trio; two elements, token then card.
        /// </summary>
        private System.ServiceModel.ClientBase<ISExternalDiscountManager>.BeginOperationDelegate onBeginCheckBonusesDelegate;
        
        private System.ServiceModel.ClientBase<ISExternalDiscountManager>.EndOperationDelegate onEndCheckBonusesDelegate;
        
        private System.Threading.SendOrPostCallback onCheckBonusesCompletedDelegate;
        
        /// <summary>
        /// RequestPin's trio; two elements, token then card.
        /// </summary>
        private System.ServiceModel.ClientBase<ISExternalDiscountManager>.BeginOperationDelegate onBeginRequestPinDelegate;
        
        private System.ServiceModel.ClientBase<ISExternalDiscountManager>.EndOperationDelegate onEndRequestPinDelegate;
        
        private System.Threading.SendOrPostCallback onRequestPinCompletedDelegate;
        
        /// <summary>
        /// GetBonusRules' trio; its begin delegate reads only index 0, the token.
        /// </summary>
        private System.ServiceModel.ClientBase<ISExternalDiscountManager>.BeginOperationDelegate onBeginGetBonusRulesDelegate;
        
        private System.ServiceModel.ClientBase<ISExternalDiscountManager>.EndOperationDelegate onEndGetBonusRulesDelegate;
        
        private System.Threading.SendOrPostCallback onGetBonusRulesCompletedDelegate;
        
        /// <summary>
        /// AssignBillWithCard's trio; three elements: token, card, then a boxed Guid for the bill.
        /// </summary>
        private System.ServiceModel.ClientBase<ISExternalDiscountManager>.BeginOperationDelegate onBeginAssignBillWithCardDelegate;
        
        private System.ServiceModel.ClientBase<ISExternalDiscountManager>.EndOperationDelegate onEndAssignBillWithCardDelegate;
        
        private System.Threading.SendOrPostCallback onAssignBillWithCardCompletedDelegate;
        
        /// <summary>
        /// CombineCards' trio; three elements: token, then the two card Guids in from-then-into
        /// order.
        /// </summary>
        private System.ServiceModel.ClientBase<ISExternalDiscountManager>.BeginOperationDelegate onBeginCombineCardsDelegate;
        
        private System.ServiceModel.ClientBase<ISExternalDiscountManager>.EndOperationDelegate onEndCombineCardsDelegate;
        
        private System.Threading.SendOrPostCallback onCombineCardsCompletedDelegate;
        
        /// <summary>
        /// Open's trio; InvokeAsync gets null in place of an argument array because opening takes
        /// no arguments.
        /// </summary>
        private System.ServiceModel.ClientBase<ISExternalDiscountManager>.BeginOperationDelegate onBeginOpenDelegate;
        
        private System.ServiceModel.ClientBase<ISExternalDiscountManager>.EndOperationDelegate onEndOpenDelegate;
        
        private System.Threading.SendOrPostCallback onOpenCompletedDelegate;
        
        /// <summary>
        /// Close's trio; like Open, it passes no arguments and produces no result array.
        /// </summary>
        private System.ServiceModel.ClientBase<ISExternalDiscountManager>.BeginOperationDelegate onBeginCloseDelegate;
        
        private System.ServiceModel.ClientBase<ISExternalDiscountManager>.EndOperationDelegate onEndCloseDelegate;
        
        private System.Threading.SendOrPostCallback onCloseCompletedDelegate;
        
        /// <summary>
        /// Builds both the binding and the address from the single EndpointConfiguration value, so
        /// no configuration file is read; the result is the enlarged BasicHttpBinding and the
        /// built-in service address.
        /// </summary>
        public SExternalDiscountManagerClient() : 
                base(GetDefaultBinding(), GetDefaultEndpointAddress()) {
        }
        
        /// <summary>
        /// Both helpers throw InvalidOperationException for an unknown value, and they run before
        /// the base constructor, so no half-built client is left behind.
        /// </summary>
        public SExternalDiscountManagerClient(EndpointConfiguration endpointConfiguration) : 
                base(GetBindingForEndpoint(endpointConfiguration), GetEndpointAddress(endpointConfiguration)) {
        }
        
        /// <summary>
        /// Keeps the enlarged binding but sends calls to the given address; the string is parsed by
        /// the EndpointAddress constructor, which throws when it is not a valid URI.
        /// </summary>
        public SExternalDiscountManagerClient(EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress)) {
        }
        
        /// <summary>
        /// Same as the string overload, but it takes an EndpointAddress that is already built, so
        /// identity or headers set on it are kept.
        /// </summary>
        public SExternalDiscountManagerClient(EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(GetBindingForEndpoint(endpointConfiguration), remoteAddress) {
        }
        
        /// <summary>
        /// Takes the caller's binding as is, so the int.MaxValue message-size limits set in
        /// GetBindingForEndpoint apply only if the caller sets them too.
        /// </summary>
        public SExternalDiscountManagerClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <summary>
        /// Exposes the HTTP cookie store of the underlying channel, so cookies can be read or
        /// shared across calls; it only works when the binding carries a cookie-container binding
        /// element.
        /// </summary>
        public System.Net.CookieContainer CookieContainer {
            get {
                // Looks up the cookie manager on the channel each time rather than caching it, so
                // the property always reflects the channel in use.
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                // A missing manager means the binding has no cookie support; the getter then
                // returns null instead of throwing, so null does not mean an empty store.
                if ((httpCookieContainerManager != null)) {
                    return httpCookieContainerManager.CookieContainer;
                }
                else {
                    return null;
                }
            }
            set {
                // The setter repeats the lookup because the getter's result is not stored.
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                // Replaces the whole container object; cookies already held in the old one are not
                // carried over.
                if ((httpCookieContainerManager != null)) {
                    httpCookieContainerManager.CookieContainer = value;
                }
                else {
                    // Unlike the getter, the setter fails loudly, so assigning cookies on a
                    // binding without cookie support cannot silently do nothing.
                    throw new System.InvalidOperationException("Unable to set the CookieContainer. Please make sure the binding contains an HttpC" +
                            "ookieContainerBindingElement.");
                }
            }
        }
        
        /// <summary>
        /// Raised once per AuthorizeAsync call after the reply, a fault or a cancellation; handlers
        /// must check Error and Cancelled before reading the result, and UserState returns the
        /// object passed to the call.
        /// </summary>
        public event System.EventHandler<AuthorizeCompletedEventArgs> AuthorizeCompleted;

        /// <summary>
        /// Raised for each GetClientCardAsync call with a DiscountCardSearchResult in its
        /// arguments.
        /// </summary>
        public event System.EventHandler<GetClientCardCompletedEventArgs> GetClientCardCompleted;
        
        /// <summary>
        /// Raised for each RegisterClientCardAsync call; its result type matches GetClientCard's.
        /// </summary>
        public event System.EventHandler<RegisterClientCardCompletedEventArgs> RegisterClientCardCompleted;
        
        /// <summary>
        /// Raised for each CheckDiscountsForBillAsync call with a BillOperationResult.
        /// </summary>
        public event System.EventHandler<CheckDiscountsForBillCompletedEventArgs> CheckDiscountsForBillCompleted;
        
        /// <summary>
        /// Raised for each CheckBonusesAsync call with a DiscountCardSearchResult.
        /// </summary>
        public event System.EventHandler<CheckBonusesCompletedEventArgs> CheckBonusesCompleted;
        
        /// <summary>
        /// Raised for each RequestPinAsync call with a DiscountCardSearchResult.
        /// </summary>
        public event System.EventHandler<RequestPinCompletedEventArgs> RequestPinCompleted;
        
        /// <summary>
        /// Raised for each GetBonusRulesAsync call with a GetBonusRulesOperationResult.
        /// </summary>
        public event System.EventHandler<GetBonusRulesCompletedEventArgs> GetBonusRulesCompleted;
        
        /// <summary>
        /// Raised for each AssignBillWithCardAsync call with a BillOperationResult, the same type
        /// CheckDiscountsForBill returns.
        /// </summary>
        public event System.EventHandler<AssignBillWithCardCompletedEventArgs> AssignBillWithCardCompleted;
        
        /// <summary>
        /// Raised for each CombineCardsAsync call with a DiscountCardSearchResult.
        /// </summary>
        public event System.EventHandler<CombineCardsCompletedEventArgs> CombineCardsCompleted;
        
        /// <summary>
        /// Open and Close have no reply, so their events use plain AsyncCompletedEventArgs with
        /// only Error, Cancelled and UserState.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;
        
        /// <summary>
        /// Explicit interface member, reachable only through an ISExternalDiscountManager
        /// reference, and hidden from ordinary member lists by EditorBrowsable. It forwards
        /// straight to the channel, so the caller must pass the returned IAsyncResult to exactly
        /// one EndAuthorize call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISExternalDiscountManager.BeginAuthorize(PortableServices.BonusService.ExternalUser userData, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAuthorize(userData, callback, asyncState);
        }
        
        /// <summary>
        /// Under the Begin/End pattern this blocks until the reply arrives if it has not yet, and
        /// it rethrows any fault or communication error from the call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PortableServices.BonusService.AuthorizationResult ISExternalDiscountManager.EndAuthorize(System.IAsyncResult result) {
            return base.Channel.EndAuthorize(result);
        }
        
        /// <summary>
        /// Unpacks the one-element array that AuthorizeAsync builds; index 0 must be an
        /// ExternalUser, or the cast throws InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginAuthorize(object[] inValues, System.AsyncCallback callback, object asyncState) {
            PortableServices.BonusService.ExternalUser userData = ((PortableServices.BonusService.ExternalUser)(inValues[0]));
            // Casting this to the interface reaches the explicit BeginAuthorize, which cannot be
            // called by name on the class.
            return ((ISExternalDiscountManager)(this)).BeginAuthorize(userData, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the reply in a one-element array because ClientBase carries results as object[];
        /// an exception thrown here is caught by ClientBase and arrives as e.Error, with null
        /// Results.
        /// </summary>
        private object[] OnEndAuthorize(System.IAsyncResult result) {
            PortableServices.BonusService.AuthorizationResult retVal = ((ISExternalDiscountManager)(this)).EndAuthorize(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// ClientBase posts this with an InvokeAsyncCompletedEventArgs as state. With no subscriber
        /// the reply is dropped without any error, so a caller that needs the result must subscribe
        /// before calling AuthorizeAsync.
        /// </summary>
        private void OnAuthorizeCompleted(object state) {
            if ((this.AuthorizeCompleted != null)) {
                System.ServiceModel.ClientBase<PortableServices.BonusService.ISExternalDiscountManager>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<PortableServices.BonusService.ISExternalDiscountManager>.InvokeAsyncCompletedEventArgs)(state));
                // Copies Results, Error, Cancelled and UserState into the typed event argument;
                // Results is the array from OnEndAuthorize, or null when the call failed.
                this.AuthorizeCompleted(this, new AuthorizeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes null as the user state, so handlers receive null UserState and cannot tell
        /// overlapping Authorize calls apart.
        /// </summary>
        public void AuthorizeAsync(PortableServices.BonusService.ExternalUser userData) {
            this.AuthorizeAsync(userData, null);
        }
        
        /// <summary>
        /// Starts the call and returns at once; userState comes back unchanged in the event's
        /// UserState so a handler can match a reply to its request.
        /// </summary>
        public void AuthorizeAsync(PortableServices.BonusService.ExternalUser userData, object userState) {
            // The three null checks build the delegates only on the first call; later calls reuse
            // the cached ones.
            if ((this.onBeginAuthorizeDelegate == null)) {
                this.onBeginAuthorizeDelegate = new System.ServiceModel.ClientBase<ISExternalDiscountManager>.BeginOperationDelegate(this.OnBeginAuthorize);
            }
            if ((this.onEndAuthorizeDelegate == null)) {
                this.onEndAuthorizeDelegate = new System.ServiceModel.ClientBase<ISExternalDiscountManager>.EndOperationDelegate(this.OnEndAuthorize);
            }
            if ((this.onAuthorizeCompletedDelegate == null)) {
                this.onAuthorizeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAuthorizeCompleted);
            }
            // The single-element array must keep userData at index 0, the position
            // OnBeginAuthorize reads.
            base.InvokeAsync(this.onBeginAuthorizeDelegate, new object[] {
                        userData}, this.onEndAuthorizeDelegate, this.onAuthorizeCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards GetClientCard to the channel with token and card in contract order.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISExternalDiscountManager.BeginGetClientCard(PortableServices.BonusService.ExternalSystemAuthToken token, PortableServices.BonusService.ExternalDiscountCard card, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetClientCard(token, card, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the card lookup result, or rethrows the call's failure.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PortableServices.BonusService.DiscountCardSearchResult ISExternalDiscountManager.EndGetClientCard(System.IAsyncResult result) {
            return base.Channel.EndGetClientCard(result);
        }
        
        /// <summary>
        /// Reads index 0 as the token and index 1 as the card; swapping them in GetClientCardAsync
        /// would make these casts throw.
        /// </summary>
        private System.IAsyncResult OnBeginGetClientCard(object[] inValues, System.AsyncCallback callback, object asyncState) {
            PortableServices.BonusService.ExternalSystemAuthToken token = ((PortableServices.BonusService.ExternalSystemAuthToken)(inValues[0]));
            PortableServices.BonusService.ExternalDiscountCard card = ((PortableServices.BonusService.ExternalDiscountCard)(inValues[1]));
            return ((ISExternalDiscountManager)(this)).BeginGetClientCard(token, card, callback, asyncState);
        }
        
        /// <summary>
        /// The DiscountCardSearchResult becomes Results[0] for the event argument.
        /// </summary>
        private object[] OnEndGetClientCard(System.IAsyncResult result) {
            PortableServices.BonusService.DiscountCardSearchResult retVal = ((ISExternalDiscountManager)(this)).EndGetClientCard(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetClientCardCompleted on the posting context and drops the result when nobody is
        /// subscribed.
        /// </summary>
        private void OnGetClientCardCompleted(object state) {
            if ((this.GetClientCardCompleted != null)) {
                System.ServiceModel.ClientBase<PortableServices.BonusService.ISExternalDiscountManager>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<PortableServices.BonusService.ISExternalDiscountManager>.InvokeAsyncCompletedEventArgs)(state));
                this.GetClientCardCompleted(this, new GetClientCardCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload with null user state.
        /// </summary>
        public void GetClientCardAsync(PortableServices.BonusService.ExternalSystemAuthToken token, PortableServices.BonusService.ExternalDiscountCard card) {
            this.GetClientCardAsync(token, card, null);
        }
        
        /// <summary>
        /// Queues the lookup and returns immediately; the outcome arrives only through
        /// GetClientCardCompleted.
        /// </summary>
        public void GetClientCardAsync(PortableServices.BonusService.ExternalSystemAuthToken token, PortableServices.BonusService.ExternalDiscountCard card, object userState) {
            // Delegates are created on first use and then reused.
            if ((this.onBeginGetClientCardDelegate == null)) {
                this.onBeginGetClientCardDelegate = new System.ServiceModel.ClientBase<ISExternalDiscountManager>.BeginOperationDelegate(this.OnBeginGetClientCard);
            }
            if ((this.onEndGetClientCardDelegate == null)) {
                this.onEndGetClientCardDelegate = new System.ServiceModel.ClientBase<ISExternalDiscountManager>.EndOperationDelegate(this.OnEndGetClientCard);
            }
            if ((this.onGetClientCardCompletedDelegate == null)) {
                this.onGetClientCardCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetClientCardCompleted);
            }
            // The array order token, card is what OnBeginGetClientCard unpacks.
            base.InvokeAsync(this.onBeginGetClientCardDelegate, new object[] {
                        token,
                        card}, this.onEndGetClientCardDelegate, this.onGetClientCardCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends RegisterClientCard with the same token, card layout as GetClientCard.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISExternalDiscountManager.BeginRegisterClientCard(PortableServices.BonusService.ExternalSystemAuthToken token, PortableServices.BonusService.ExternalDiscountCard card, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRegisterClientCard(token, card, callback, asyncState);
        }
        
        /// <summary>
        /// Also returns DiscountCardSearchResult, so register and lookup replies share a type.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PortableServices.BonusService.DiscountCardSearchResult ISExternalDiscountManager.EndRegisterClientCard(System.IAsyncResult result) {
            return base.Channel.EndRegisterClientCard(result);
        }
        
        /// <summary>
        /// Index 0 is the token and index 1 the card, matching the array built in
        /// RegisterClientCardAsync.
        /// </summary>
        private System.IAsyncResult OnBeginRegisterClientCard(object[] inValues, System.AsyncCallback callback, object asyncState) {
            PortableServices.BonusService.ExternalSystemAuthToken token = ((PortableServices.BonusService.ExternalSystemAuthToken)(inValues[0]));
            PortableServices.BonusService.ExternalDiscountCard card = ((PortableServices.BonusService.ExternalDiscountCard)(inValues[1]));
            return ((ISExternalDiscountManager)(this)).BeginRegisterClientCard(token, card, callback, asyncState);
        }
        
        /// <summary>
        /// Packs the registration reply as the only element of the result array.
        /// </summary>
        private object[] OnEndRegisterClientCard(System.IAsyncResult result) {
            PortableServices.BonusService.DiscountCardSearchResult retVal = ((ISExternalDiscountManager)(this)).EndRegisterClientCard(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Without a subscriber to RegisterClientCardCompleted, the registration reply is
        /// discarded.
        /// </summary>
        private void OnRegisterClientCardCompleted(object state) {
            if ((this.RegisterClientCardCompleted != null)) {
                System.ServiceModel.ClientBase<PortableServices.BonusService.ISExternalDiscountManager>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<PortableServices.BonusService.ISExternalDiscountManager>.InvokeAsyncCompletedEventArgs)(state));
                this.RegisterClientCardCompleted(this, new RegisterClientCardCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes null user state to the full overload.
        /// </summary>
        public void RegisterClientCardAsync(PortableServices.BonusService.ExternalSystemAuthToken token, PortableServices.BonusService.ExternalDiscountCard card) {
            this.RegisterClientCardAsync(token, card, null);
        }
        
        /// <summary>
        /// Starts the registration in the background; the reply arrives through
        /// RegisterClientCardCompleted.
        /// </summary>
        public void RegisterClientCardAsync(PortableServices.BonusService.ExternalSystemAuthToken token, PortableServices.BonusService.ExternalDiscountCard card, object userState) {
            if ((this.onBeginRegisterClientCardDelegate == null)) {
                this.onBeginRegisterClientCardDelegate = new System.ServiceModel.ClientBase<ISExternalDiscountManager>.BeginOperationDelegate(this.OnBeginRegisterClientCard);
            }
            if ((this.onEndRegisterClientCardDelegate == null)) {
                this.onEndRegisterClientCardDelegate = new System.ServiceModel.ClientBase<ISExternalDiscountManager>.EndOperationDelegate(this.OnEndRegisterClientCard);
            }
            if ((this.onRegisterClientCardCompletedDelegate == null)) {
                this.onRegisterClientCardCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRegisterClientCardCompleted);
            }
            // Builds the two-element argument array in the order OnBeginRegisterClientCard
            // expects.
            base.InvokeAsync(this.onBeginRegisterClientCardDelegate, new object[] {
                        token,
                        card}, this.onEndRegisterClientCardDelegate, this.onRegisterClientCardCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Takes three inputs, with the bill placed between token and card; this order is the wire
        /// order the channel uses.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISExternalDiscountManager.BeginCheckDiscountsForBill(PortableServices.BonusService.ExternalSystemAuthToken token, PortableServices.BonusService.ExternalBill bill, PortableServices.BonusService.ExternalDiscountCard card, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCheckDiscountsForBill(token, bill, card, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the BillOperationResult or rethrows the failure.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PortableServices.BonusService.BillOperationResult ISExternalDiscountManager.EndCheckDiscountsForBill(System.IAsyncResult result) {
            return base.Channel.EndCheckDiscountsForBill(result);
        }
        
        /// <summary>
        /// Three casts by position: 0 token, 1 bill, 2 card; the bill-before-card order differs
        /// from AssignBillWithCard, where the card comes second.
        /// </summary>
        private System.IAsyncResult OnBeginCheckDiscountsForBill(object[] inValues, System.AsyncCallback callback, object asyncState) {
            PortableServices.BonusService.ExternalSystemAuthToken token = ((PortableServices.BonusService.ExternalSystemAuthToken)(inValues[0]));
            PortableServices.BonusService.ExternalBill bill = ((PortableServices.BonusService.ExternalBill)(inValues[1]));
            PortableServices.BonusService.ExternalDiscountCard card = ((PortableServices.BonusService.ExternalDiscountCard)(inValues[2]));
            return ((ISExternalDiscountManager)(this)).BeginCheckDiscountsForBill(token, bill, card, callback, asyncState);
        }
        
        /// <summary>
        /// The bill check result becomes the sole element of the result array.
        /// </summary>
        private object[] OnEndCheckDiscountsForBill(System.IAsyncResult result) {
            PortableServices.BonusService.BillOperationResult retVal = ((ISExternalDiscountManager)(this)).EndCheckDiscountsForBill(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises CheckDiscountsForBillCompleted only when someone is subscribed.
        /// </summary>
        private void OnCheckDiscountsForBillCompleted(object state) {
            if ((this.CheckDiscountsForBillCompleted != null)) {
                System.ServiceModel.ClientBase<PortableServices.BonusService.ISExternalDiscountManager>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<PortableServices.BonusService.ISExternalDiscountManager>.InvokeAsyncCompletedEventArgs)(state));
                this.CheckDiscountsForBillCompleted(this, new CheckDiscountsForBillCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null user state variant.
        /// </summary>
        public void CheckDiscountsForBillAsync(PortableServices.BonusService.ExternalSystemAuthToken token, PortableServices.BonusService.ExternalBill bill, PortableServices.BonusService.ExternalDiscountCard card) {
            this.CheckDiscountsForBillAsync(token, bill, card, null);
        }
        
        /// <summary>
        /// Starts the bill check asynchronously with the caller's state echoed back in the event.
        /// </summary>
        public void CheckDiscountsForBillAsync(PortableServices.BonusService.ExternalSystemAuthToken token, PortableServices.BonusService.ExternalBill bill, PortableServices.BonusService.ExternalDiscountCard card, object userState) {
            if ((this.onBeginCheckDiscountsForBillDelegate == null)) {
                this.onBeginCheckDiscountsForBillDelegate = new System.ServiceModel.ClientBase<ISExternalDiscountManager>.BeginOperationDelegate(this.OnBeginCheckDiscountsForBill);
            }
            if ((this.onEndCheckDiscountsForBillDelegate == null)) {
                this.onEndCheckDiscountsForBillDelegate = new System.ServiceModel.ClientBase<ISExternalDiscountManager>.EndOperationDelegate(this.OnEndCheckDiscountsForBill);
            }
            if ((this.onCheckDiscountsForBillCompletedDelegate == null)) {
                this.onCheckDiscountsForBillCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCheckDiscountsForBillCompleted);
            }
            // Argument order token, bill, card must stay in step with
            // OnBeginCheckDiscountsForBill.
            base.InvokeAsync(this.onBeginCheckDiscountsForBillDelegate, new object[] {
                        token,
                        bill,
                        card}, this.onEndCheckDiscountsForBillDelegate, this.onCheckDiscountsForBillCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards CheckBonuses, which takes only token and card.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISExternalDiscountManager.BeginCheckBonuses(PortableServices.BonusService.ExternalSystemAuthToken token, PortableServices.BonusService.ExternalDiscountCard card, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCheckBonuses(token, card, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the same search-result type as GetClientCard.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PortableServices.BonusService.DiscountCardSearchResult ISExternalDiscountManager.EndCheckBonuses(System.IAsyncResult result) {
            return base.Channel.EndCheckBonuses(result);
        }
        
        /// <summary>
        /// Index 0 token, index 1 card.
        /// </summary>
        private System.IAsyncResult OnBeginCheckBonuses(object[] inValues, System.AsyncCallback callback, object asyncState) {
            PortableServices.BonusService.ExternalSystemAuthToken token = ((PortableServices.BonusService.ExternalSystemAuthToken)(inValues[0]));
            PortableServices.BonusService.ExternalDiscountCard card = ((PortableServices.BonusService.ExternalDiscountCard)(inValues[1]));
            return ((ISExternalDiscountManager)(this)).BeginCheckBonuses(token, card, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the bonus reply for the event argument.
        /// </summary>
        private object[] OnEndCheckBonuses(System.IAsyncResult result) {
            PortableServices.BonusService.DiscountCardSearchResult retVal = ((ISExternalDiscountManager)(this)).EndCheckBonuses(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Without a subscriber to CheckBonusesCompleted, the bonus result is lost.
        /// </summary>
        private void OnCheckBonusesCompleted(object state) {
            if ((this.CheckBonusesCompleted != null)) {
                System.ServiceModel.ClientBase<PortableServices.BonusService.ISExternalDiscountManager>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<PortableServices.BonusService.ISExternalDiscountManager>.InvokeAsyncCompletedEventArgs)(state));
                this.CheckBonusesCompleted(this, new CheckBonusesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null user state variant.
        /// </summary>
        public void CheckBonusesAsync(PortableServices.BonusService.ExternalSystemAuthToken token, PortableServices.BonusService.ExternalDiscountCard card) {
            this.CheckBonusesAsync(token, card, null);
        }
        
        /// <summary>
        /// Queues the bonus check; the result arrives only through the event.
        /// </summary>
        public void CheckBonusesAsync(PortableServices.BonusService.ExternalSystemAuthToken token, PortableServices.BonusService.ExternalDiscountCard card, object userState) {
            if ((this.onBeginCheckBonusesDelegate == null)) {
                this.onBeginCheckBonusesDelegate = new System.ServiceModel.ClientBase<ISExternalDiscountManager>.BeginOperationDelegate(this.OnBeginCheckBonuses);
            }
            if ((this.onEndCheckBonusesDelegate == null)) {
                this.onEndCheckBonusesDelegate = new System.ServiceModel.ClientBase<ISExternalDiscountManager>.EndOperationDelegate(this.OnEndCheckBonuses);
            }
            if ((this.onCheckBonusesCompletedDelegate == null)) {
                this.onCheckBonusesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCheckBonusesCompleted);
            }
            // Two-element array, token then card.
            base.InvokeAsync(this.onBeginCheckBonusesDelegate, new object[] {
                        token,
                        card}, this.onEndCheckBonusesDelegate, this.onCheckBonusesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards RequestPin with token and card.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISExternalDiscountManager.BeginRequestPin(PortableServices.BonusService.ExternalSystemAuthToken token, PortableServices.BonusService.ExternalDiscountCard card, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRequestPin(token, card, callback, asyncState);
        }
        
        /// <summary>
        /// Returns a DiscountCardSearchResult, not a separate PIN type.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PortableServices.BonusService.DiscountCardSearchResult ISExternalDiscountManager.EndRequestPin(System.IAsyncResult result) {
            return base.Channel.EndRequestPin(result);
        }
        
        /// <summary>
        /// Same token, card unpacking as the other card operations.
        /// </summary>
        private System.IAsyncResult OnBeginRequestPin(object[] inValues, System.AsyncCallback callback, object asyncState) {
            PortableServices.BonusService.ExternalSystemAuthToken token = ((PortableServices.BonusService.ExternalSystemAuthToken)(inValues[0]));
            PortableServices.BonusService.ExternalDiscountCard card = ((PortableServices.BonusService.ExternalDiscountCard)(inValues[1]));
            return ((ISExternalDiscountManager)(this)).BeginRequestPin(token, card, callback, asyncState);
        }
        
        /// <summary>
        /// Packs the PIN request reply as Results[0].
        /// </summary>
        private object[] OnEndRequestPin(System.IAsyncResult result) {
            PortableServices.BonusService.DiscountCardSearchResult retVal = ((ISExternalDiscountManager)(this)).EndRequestPin(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises RequestPinCompleted on the posting context when subscribed.
        /// </summary>
        private void OnRequestPinCompleted(object state) {
            if ((this.RequestPinCompleted != null)) {
                System.ServiceModel.ClientBase<PortableServices.BonusService.ISExternalDiscountManager>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<PortableServices.BonusService.ISExternalDiscountManager>.InvokeAsyncCompletedEventArgs)(state));
                this.RequestPinCompleted(this, new RequestPinCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null user state variant.
        /// </summary>
        public void RequestPinAsync(PortableServices.BonusService.ExternalSystemAuthToken token, PortableServices.BonusService.ExternalDiscountCard card) {
            this.RequestPinAsync(token, card, null);
        }
        
        /// <summary>
        /// Starts the PIN request; each call sends its own request to the service.
        /// </summary>
        public void RequestPinAsync(PortableServices.BonusService.ExternalSystemAuthToken token, PortableServices.BonusService.ExternalDiscountCard card, object userState) {
            if ((this.onBeginRequestPinDelegate == null)) {
                this.onBeginRequestPinDelegate = new System.ServiceModel.ClientBase<ISExternalDiscountManager>.BeginOperationDelegate(this.OnBeginRequestPin);
            }
            if ((this.onEndRequestPinDelegate == null)) {
                this.onEndRequestPinDelegate = new System.ServiceModel.ClientBase<ISExternalDiscountManager>.EndOperationDelegate(this.OnEndRequestPin);
            }
            if ((this.onRequestPinCompletedDelegate == null)) {
                this.onRequestPinCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRequestPinCompleted);
            }
            // Token at index 0, card at index 1.
            base.InvokeAsync(this.onBeginRequestPinDelegate, new object[] {
                        token,
                        card}, this.onEndRequestPinDelegate, this.onRequestPinCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The only card-independent operation besides Authorize: it sends just the token.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISExternalDiscountManager.BeginGetBonusRules(PortableServices.BonusService.ExternalSystemAuthToken token, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetBonusRules(token, callback, asyncState);
        }
        
        /// <summary>
        /// Returns GetBonusRulesOperationResult; a large rule set relies on the raised message-size
        /// limits of the default binding.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PortableServices.BonusService.GetBonusRulesOperationResult ISExternalDiscountManager.EndGetBonusRules(System.IAsyncResult result) {
            return base.Channel.EndGetBonusRules(result);
        }
        
        /// <summary>
        /// Reads only index 0, because GetBonusRulesAsync builds a one-element array.
        /// </summary>
        private System.IAsyncResult OnBeginGetBonusRules(object[] inValues, System.AsyncCallback callback, object asyncState) {
            PortableServices.BonusService.ExternalSystemAuthToken token = ((PortableServices.BonusService.ExternalSystemAuthToken)(inValues[0]));
            return ((ISExternalDiscountManager)(this)).BeginGetBonusRules(token, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the rules reply for the event argument.
        /// </summary>
        private object[] OnEndGetBonusRules(System.IAsyncResult result) {
            PortableServices.BonusService.GetBonusRulesOperationResult retVal = ((ISExternalDiscountManager)(this)).EndGetBonusRules(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetBonusRulesCompleted only when someone is subscribed.
        /// </summary>
        private void OnGetBonusRulesCompleted(object state) {
            if ((this.GetBonusRulesCompleted != null)) {
                System.ServiceModel.ClientBase<PortableServices.BonusService.ISExternalDiscountManager>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<PortableServices.BonusService.ISExternalDiscountManager>.InvokeAsyncCompletedEventArgs)(state));
                this.GetBonusRulesCompleted(this, new GetBonusRulesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null user state variant.
        /// </summary>
        public void GetBonusRulesAsync(PortableServices.BonusService.ExternalSystemAuthToken token) {
            this.GetBonusRulesAsync(token, null);
        }
        
        /// <summary>
        /// Requests the rule set asynchronously.
        /// </summary>
        public void GetBonusRulesAsync(PortableServices.BonusService.ExternalSystemAuthToken token, object userState) {
            if ((this.onBeginGetBonusRulesDelegate == null)) {
                this.onBeginGetBonusRulesDelegate = new System.ServiceModel.ClientBase<ISExternalDiscountManager>.BeginOperationDelegate(this.OnBeginGetBonusRules);
            }
            if ((this.onEndGetBonusRulesDelegate == null)) {
                this.onEndGetBonusRulesDelegate = new System.ServiceModel.ClientBase<ISExternalDiscountManager>.EndOperationDelegate(this.OnEndGetBonusRules);
            }
            if ((this.onGetBonusRulesCompletedDelegate == null)) {
                this.onGetBonusRulesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetBonusRulesCompleted);
            }
            // The single-element array carries only the token.
            base.InvokeAsync(this.onBeginGetBonusRulesDelegate, new object[] {
                        token}, this.onEndGetBonusRulesDelegate, this.onGetBonusRulesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends the card and the bill identifier; the bill travels as a Guid, not as a full
        /// ExternalBill.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISExternalDiscountManager.BeginAssignBillWithCard(PortableServices.BonusService.ExternalSystemAuthToken token, PortableServices.BonusService.ExternalDiscountCard card, System.Guid billUid, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAssignBillWithCard(token, card, billUid, callback, asyncState);
        }
        
        /// <summary>
        /// Returns BillOperationResult, the same type as CheckDiscountsForBill.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PortableServices.BonusService.BillOperationResult ISExternalDiscountManager.EndAssignBillWithCard(System.IAsyncResult result) {
            return base.Channel.EndAssignBillWithCard(result);
        }
        
        /// <summary>
        /// Index 2 holds a boxed Guid; the (Guid) unboxing cast throws NullReferenceException on
        /// null and InvalidCastException on any other type.
        /// </summary>
        private System.IAsyncResult OnBeginAssignBillWithCard(object[] inValues, System.AsyncCallback callback, object asyncState) {
            PortableServices.BonusService.ExternalSystemAuthToken token = ((PortableServices.BonusService.ExternalSystemAuthToken)(inValues[0]));
            PortableServices.BonusService.ExternalDiscountCard card = ((PortableServices.BonusService.ExternalDiscountCard)(inValues[1]));
            System.Guid billUid = ((System.Guid)(inValues[2]));
            return ((ISExternalDiscountManager)(this)).BeginAssignBillWithCard(token, card, billUid, callback, asyncState);
        }
        
        /// <summary>
        /// Packs the assignment result as the single result element.
        /// </summary>
        private object[] OnEndAssignBillWithCard(System.IAsyncResult result) {
            PortableServices.BonusService.BillOperationResult retVal = ((ISExternalDiscountManager)(this)).EndAssignBillWithCard(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises AssignBillWithCardCompleted when subscribed; otherwise the outcome is dropped.
        /// </summary>
        private void OnAssignBillWithCardCompleted(object state) {
            if ((this.AssignBillWithCardCompleted != null)) {
                System.ServiceModel.ClientBase<PortableServices.BonusService.ISExternalDiscountManager>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<PortableServices.BonusService.ISExternalDiscountManager>.InvokeAsyncCompletedEventArgs)(state));
                this.AssignBillWithCardCompleted(this, new AssignBillWithCardCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null user state variant.
        /// </summary>
        public void AssignBillWithCardAsync(PortableServices.BonusService.ExternalSystemAuthToken token, PortableServices.BonusService.ExternalDiscountCard card, System.Guid billUid) {
            this.AssignBillWithCardAsync(token, card, billUid, null);
        }
        
        /// <summary>
        /// Starts linking the bill to the card; the Guid is boxed into the argument array below.
        /// </summary>
        public void AssignBillWithCardAsync(PortableServices.BonusService.ExternalSystemAuthToken token, PortableServices.BonusService.ExternalDiscountCard card, System.Guid billUid, object userState) {
            if ((this.onBeginAssignBillWithCardDelegate == null)) {
                this.onBeginAssignBillWithCardDelegate = new System.ServiceModel.ClientBase<ISExternalDiscountManager>.BeginOperationDelegate(this.OnBeginAssignBillWithCard);
            }
            if ((this.onEndAssignBillWithCardDelegate == null)) {
                this.onEndAssignBillWithCardDelegate = new System.ServiceModel.ClientBase<ISExternalDiscountManager>.EndOperationDelegate(this.OnEndAssignBillWithCard);
            }
            if ((this.onAssignBillWithCardCompletedDelegate == null)) {
                this.onAssignBillWithCardCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAssignBillWithCardCompleted);
            }
            // Order token, card, billUid; the card comes before the bill identifier here.
            base.InvokeAsync(this.onBeginAssignBillWithCardDelegate, new object[] {
                        token,
                        card,
                        billUid}, this.onEndAssignBillWithCardDelegate, this.onAssignBillWithCardCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends two card Guids; index order decides which card is the source and which the target
        /// on the wire.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISExternalDiscountManager.BeginCombineCards(PortableServices.BonusService.ExternalSystemAuthToken token, System.Guid cardFromUid, System.Guid cardIntoUid, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCombineCards(token, cardFromUid, cardIntoUid, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the DiscountCardSearchResult for the merge.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PortableServices.BonusService.DiscountCardSearchResult ISExternalDiscountManager.EndCombineCards(System.IAsyncResult result) {
            return base.Channel.EndCombineCards(result);
        }
        
        /// <summary>
        /// Both indices 1 and 2 are Guids, so the compiler cannot catch them being swapped:
        /// position 1 is always sent as cardFromUid and position 2 as cardIntoUid.
        /// </summary>
        private System.IAsyncResult OnBeginCombineCards(object[] inValues, System.AsyncCallback callback, object asyncState) {
            PortableServices.BonusService.ExternalSystemAuthToken token = ((PortableServices.BonusService.ExternalSystemAuthToken)(inValues[0]));
            System.Guid cardFromUid = ((System.Guid)(inValues[1]));
            System.Guid cardIntoUid = ((System.Guid)(inValues[2]));
            return ((ISExternalDiscountManager)(this)).BeginCombineCards(token, cardFromUid, cardIntoUid, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the merge reply as Results[0].
        /// </summary>
        private object[] OnEndCombineCards(System.IAsyncResult result) {
            PortableServices.BonusService.DiscountCardSearchResult retVal = ((ISExternalDiscountManager)(this)).EndCombineCards(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises CombineCardsCompleted only when subscribed.
        /// </summary>
        private void OnCombineCardsCompleted(object state) {
            if ((this.CombineCardsCompleted != null)) {
                System.ServiceModel.ClientBase<PortableServices.BonusService.ISExternalDiscountManager>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<PortableServices.BonusService.ISExternalDiscountManager>.InvokeAsyncCompletedEventArgs)(state));
                this.CombineCardsCompleted(this, new CombineCardsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null user state variant.
        /// </summary>
        public void CombineCardsAsync(PortableServices.BonusService.ExternalSystemAuthToken token, System.Guid cardFromUid, System.Guid cardIntoUid) {
            this.CombineCardsAsync(token, cardFromUid, cardIntoUid, null);
        }
        
        /// <summary>
        /// Starts the merge asynchronously.
        /// </summary>
        public void CombineCardsAsync(PortableServices.BonusService.ExternalSystemAuthToken token, System.Guid cardFromUid, System.Guid cardIntoUid, object userState) {
            if ((this.onBeginCombineCardsDelegate == null)) {
                this.onBeginCombineCardsDelegate = new System.ServiceModel.ClientBase<ISExternalDiscountManager>.BeginOperationDelegate(this.OnBeginCombineCards);
            }
            if ((this.onEndCombineCardsDelegate == null)) {
                this.onEndCombineCardsDelegate = new System.ServiceModel.ClientBase<ISExternalDiscountManager>.EndOperationDelegate(this.OnEndCombineCards);
            }
            if ((this.onCombineCardsCompletedDelegate == null)) {
                this.onCombineCardsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCombineCardsCompleted);
            }
            // Order token, cardFromUid, cardIntoUid, read back by the same indices in
            // OnBeginCombineCards.
            base.InvokeAsync(this.onBeginCombineCardsDelegate, new object[] {
                        token,
                        cardFromUid,
                        cardIntoUid}, this.onEndCombineCardsDelegate, this.onCombineCardsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Ignores inValues, which is null for Open, and starts opening the client's own
        /// communication object.
        /// </summary>
        private System.IAsyncResult OnBeginOpen(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(callback, asyncState);
        }
        
        /// <summary>
        /// EndOpen has no value, so null is returned as the result array; a failure to open still
        /// reaches the handler through e.Error.
        /// </summary>
        private object[] OnEndOpen(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndOpen(result);
            return null;
        }
        
        /// <summary>
        /// Builds plain AsyncCompletedEventArgs because there are no results to carry.
        /// </summary>
        private void OnOpenCompleted(object state) {
            if ((this.OpenCompleted != null)) {
                System.ServiceModel.ClientBase<PortableServices.BonusService.ISExternalDiscountManager>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<PortableServices.BonusService.ISExternalDiscountManager>.InvokeAsyncCompletedEventArgs)(state));
                this.OpenCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null user state variant.
        /// </summary>
        public void OpenAsync() {
            this.OpenAsync(null);
        }
        
        /// <summary>
        /// Opens the client without blocking; the first operation call would otherwise open it on
        /// demand.
        /// </summary>
        public void OpenAsync(object userState) {
            if ((this.onBeginOpenDelegate == null)) {
                this.onBeginOpenDelegate = new System.ServiceModel.ClientBase<ISExternalDiscountManager>.BeginOperationDelegate(this.OnBeginOpen);
            }
            if ((this.onEndOpenDelegate == null)) {
                this.onEndOpenDelegate = new System.ServiceModel.ClientBase<ISExternalDiscountManager>.EndOperationDelegate(this.OnEndOpen);
            }
            if ((this.onOpenCompletedDelegate == null)) {
                this.onOpenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnOpenCompleted);
            }
            // Null is passed for the arguments because OnBeginOpen reads none.
            base.InvokeAsync(this.onBeginOpenDelegate, null, this.onEndOpenDelegate, this.onOpenCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Starts closing through ICommunicationObject; InvokeAsync passes null inValues, so they
        /// are not read.
        /// </summary>
        private System.IAsyncResult OnBeginClose(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginClose(callback, asyncState);
        }
        
        /// <summary>
        /// Like OnEndOpen, it returns null because closing yields no value.
        /// </summary>
        private object[] OnEndClose(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndClose(result);
            return null;
        }
        
        /// <summary>
        /// Raises CloseCompleted with only error, cancel and state information.
        /// </summary>
        private void OnCloseCompleted(object state) {
            if ((this.CloseCompleted != null)) {
                System.ServiceModel.ClientBase<PortableServices.BonusService.ISExternalDiscountManager>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<PortableServices.BonusService.ISExternalDiscountManager>.InvokeAsyncCompletedEventArgs)(state));
                this.CloseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null user state variant.
        /// </summary>
        public void CloseAsync() {
            this.CloseAsync(null);
        }
        
        /// <summary>
        /// Closes asynchronously; after it completes, the client cannot be reused for further
        /// calls.
        /// </summary>
        public void CloseAsync(object userState) {
            if ((this.onBeginCloseDelegate == null)) {
                this.onBeginCloseDelegate = new System.ServiceModel.ClientBase<ISExternalDiscountManager>.BeginOperationDelegate(this.OnBeginClose);
            }
            if ((this.onEndCloseDelegate == null)) {
                this.onEndCloseDelegate = new System.ServiceModel.ClientBase<ISExternalDiscountManager>.EndOperationDelegate(this.OnEndClose);
            }
            if ((this.onCloseCompletedDelegate == null)) {
                this.onCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseCompleted);
            }
            // No arguments are sent, matching OnBeginClose.
            base.InvokeAsync(this.onBeginCloseDelegate, null, this.onEndCloseDelegate, this.onCloseCompletedDelegate, userState);
        }
        
        /// <summary>
        /// ClientBase calls this when it needs a channel; returning the nested class routes every
        /// base.Channel Begin/End call above into its BeginInvoke/EndInvoke methods.
        /// </summary>
        protected override ISExternalDiscountManager CreateChannel() {
            return new SExternalDiscountManagerClientChannel(this);
        }
        
        /// <summary>
        /// Builds the binding for the chosen endpoint; the only known value gets a
        /// BasicHttpBinding, and any other value falls through to the exception.
        /// </summary>
        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.BasicHttpBinding_ISExternalDiscountManager)) {
                System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding();
                // MaxBufferSize and MaxReceivedMessageSize are raised together because buffered
                // transfer requires them to be equal.
                result.MaxBufferSize = int.MaxValue;
                // Lifts the default 65536-byte reply limit to int.MaxValue, so large replies such
                // as long rule or card lists are not rejected.
                result.MaxReceivedMessageSize = int.MaxValue;
                return result;
            }
            // Reached only for an enum value that is not a declared member, for example a cast
            // integer like 1; the message then names that number.
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        /// <summary>
        /// Maps the endpoint configuration to its built-in address, with the same fall-through
        /// exception as the binding helper.
        /// </summary>
        private static System.ServiceModel.EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.BasicHttpBinding_ISExternalDiscountManager)) {
                // The default address is hard-coded, so every constructor without an address
                // argument talks to this one location.
                return new System.ServiceModel.EndpointAddress("http://203.0.113.10:8990/ISDiscountServer/soap");
            }
            // Same failure for an undeclared enum value as in the binding helper.
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        /// <summary>
        /// The parameterless constructor's binding, with the same enlarged size limits.
        /// </summary>
        private static System.ServiceModel.Channels.Binding GetDefaultBinding() {
            return GetBindingForEndpoint(EndpointConfiguration.BasicHttpBinding_ISExternalDiscountManager);
        }
        
        /// <summary>
        /// The parameterless constructor's address, the built-in one.
        /// </summary>
        private static System.ServiceModel.EndpointAddress GetDefaultEndpointAddress() {
            return GetEndpointAddress(EndpointConfiguration.BasicHttpBinding_ISExternalDiscountManager);
        }
        
        /// <summary>
        /// Channel that turns each typed Begin/End call into ChannelBase.BeginInvoke/EndInvoke with
        /// the operation name as a string; each name and argument order must match the service
        /// contract, or the call fails at run time.
        /// </summary>
        private class SExternalDiscountManagerClientChannel : ChannelBase<ISExternalDiscountManager>, ISExternalDiscountManager {
            
            /// <summary>
            /// Binds the channel to its owning client, so it uses that client's binding and
            /// address.
            /// </summary>
            public SExternalDiscountManagerClientChannel(System.ServiceModel.ClientBase<ISExternalDiscountManager> client) : 
                    base(client) {
            }
            
            /// <summary>
            /// Packs the arguments in contract parameter order and names the operation Authorize.
            /// </summary>
            public System.IAsyncResult BeginAuthorize(PortableServices.BonusService.ExternalUser userData, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = userData;
                System.IAsyncResult _result = base.BeginInvoke("Authorize", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// The empty array means the operation has no out or ref parameters; the returned
            /// object is cast to the declared reply type.
            /// </summary>
            public PortableServices.BonusService.AuthorizationResult EndAuthorize(System.IAsyncResult result) {
                object[] _args = new object[0];
                PortableServices.BonusService.AuthorizationResult _result = ((PortableServices.BonusService.AuthorizationResult)(base.EndInvoke("Authorize", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Two arguments, token then card, sent as GetClientCard.
            /// </summary>
            public System.IAsyncResult BeginGetClientCard(PortableServices.BonusService.ExternalSystemAuthToken token, PortableServices.BonusService.ExternalDiscountCard card, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = token;
                _args[1] = card;
                System.IAsyncResult _result = base.BeginInvoke("GetClientCard", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// A misspelled operation name here would fail only at run time, when the call is made.
            /// </summary>
            public PortableServices.BonusService.DiscountCardSearchResult EndGetClientCard(System.IAsyncResult result) {
                object[] _args = new object[0];
                PortableServices.BonusService.DiscountCardSearchResult _result = ((PortableServices.BonusService.DiscountCardSearchResult)(base.EndInvoke("GetClientCard", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Same layout as GetClientCard but sent as RegisterClientCard.
            /// </summary>
            public System.IAsyncResult BeginRegisterClientCard(PortableServices.BonusService.ExternalSystemAuthToken token, PortableServices.BonusService.ExternalDiscountCard card, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = token;
                _args[1] = card;
                System.IAsyncResult _result = base.BeginInvoke("RegisterClientCard", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Unpacks the registration reply by the same operation name.
            /// </summary>
            public PortableServices.BonusService.DiscountCardSearchResult EndRegisterClientCard(System.IAsyncResult result) {
                object[] _args = new object[0];
                PortableServices.BonusService.DiscountCardSearchResult _result = ((PortableServices.BonusService.DiscountCardSearchResult)(base.EndInvoke("RegisterClientCard", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Three arguments, with the bill at index 1 and the card at index 2.
            /// </summary>
            public System.IAsyncResult BeginCheckDiscountsForBill(PortableServices.BonusService.ExternalSystemAuthToken token, PortableServices.BonusService.ExternalBill bill, PortableServices.BonusService.ExternalDiscountCard card, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = token;
                _args[1] = bill;
                _args[2] = card;
                System.IAsyncResult _result = base.BeginInvoke("CheckDiscountsForBill", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns the bill result for CheckDiscountsForBill.
            /// </summary>
            public PortableServices.BonusService.BillOperationResult EndCheckDiscountsForBill(System.IAsyncResult result) {
                object[] _args = new object[0];
                PortableServices.BonusService.BillOperationResult _result = ((PortableServices.BonusService.BillOperationResult)(base.EndInvoke("CheckDiscountsForBill", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Token and card sent as CheckBonuses.
            /// </summary>
            public System.IAsyncResult BeginCheckBonuses(PortableServices.BonusService.ExternalSystemAuthToken token, PortableServices.BonusService.ExternalDiscountCard card, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = token;
                _args[1] = card;
                System.IAsyncResult _result = base.BeginInvoke("CheckBonuses", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Casts the bonus reply to DiscountCardSearchResult.
            /// </summary>
            public PortableServices.BonusService.DiscountCardSearchResult EndCheckBonuses(System.IAsyncResult result) {
                object[] _args = new object[0];
                PortableServices.BonusService.DiscountCardSearchResult _result = ((PortableServices.BonusService.DiscountCardSearchResult)(base.EndInvoke("CheckBonuses", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Token and card sent as RequestPin.
            /// </summary>
            public System.IAsyncResult BeginRequestPin(PortableServices.BonusService.ExternalSystemAuthToken token, PortableServices.BonusService.ExternalDiscountCard card, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = token;
                _args[1] = card;
                System.IAsyncResult _result = base.BeginInvoke("RequestPin", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Casts the PIN reply to DiscountCardSearchResult.
            /// </summary>
            public PortableServices.BonusService.DiscountCardSearchResult EndRequestPin(System.IAsyncResult result) {
                object[] _args = new object[0];
                PortableServices.BonusService.DiscountCardSearchResult _result = ((PortableServices.BonusService.DiscountCardSearchResult)(base.EndInvoke("RequestPin", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// A single-element array carrying only the token.
            /// </summary>
            public System.IAsyncResult BeginGetBonusRules(PortableServices.BonusService.ExternalSystemAuthToken token, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = token;
                System.IAsyncResult _result = base.BeginInvoke("GetBonusRules", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Casts to GetBonusRulesOperationResult.
            /// </summary>
            public PortableServices.BonusService.GetBonusRulesOperationResult EndGetBonusRules(System.IAsyncResult result) {
                object[] _args = new object[0];
                PortableServices.BonusService.GetBonusRulesOperationResult _result = ((PortableServices.BonusService.GetBonusRulesOperationResult)(base.EndInvoke("GetBonusRules", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// The Guid is boxed into the array at index 2, after token and card.
            /// </summary>
            public System.IAsyncResult BeginAssignBillWithCard(PortableServices.BonusService.ExternalSystemAuthToken token, PortableServices.BonusService.ExternalDiscountCard card, System.Guid billUid, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = token;
                _args[1] = card;
                _args[2] = billUid;
                System.IAsyncResult _result = base.BeginInvoke("AssignBillWithCard", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Casts the assignment reply to BillOperationResult.
            /// </summary>
            public PortableServices.BonusService.BillOperationResult EndAssignBillWithCard(System.IAsyncResult result) {
                object[] _args = new object[0];
                PortableServices.BonusService.BillOperationResult _result = ((PortableServices.BonusService.BillOperationResult)(base.EndInvoke("AssignBillWithCard", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Source card Guid at index 1, target at index 2.
            /// </summary>
            public System.IAsyncResult BeginCombineCards(PortableServices.BonusService.ExternalSystemAuthToken token, System.Guid cardFromUid, System.Guid cardIntoUid, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = token;
                _args[1] = cardFromUid;
                _args[2] = cardIntoUid;
                System.IAsyncResult _result = base.BeginInvoke("CombineCards", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Casts the merge reply to DiscountCardSearchResult.
            /// </summary>
            public PortableServices.BonusService.DiscountCardSearchResult EndCombineCards(System.IAsyncResult result) {
                object[] _args = new object[0];
                PortableServices.BonusService.DiscountCardSearchResult _result = ((PortableServices.BonusService.DiscountCardSearchResult)(base.EndInvoke("CombineCards", _args, result)));
                return _result;
            }
        }
        
        /// <summary>
        /// Selects a binding and address pair for the helpers above; it has a single member, and
        /// any other value makes them throw.
        /// </summary>
        public enum EndpointConfiguration {
            
            /// <summary>
            /// As the first and only member it has the value 0, so default(EndpointConfiguration)
            /// selects it.
            /// </summary>
            BasicHttpBinding_ISExternalDiscountManager,
        }
    }
}
