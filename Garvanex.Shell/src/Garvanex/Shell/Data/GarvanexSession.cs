/*
 * Session for a GarvanexConnection. It holds an ID generator, an object factory built on it, and a
 * per-type cache of CsObjectIdTracker instances. When connected to a central server client, it
 * fetches the license and derives the enabled Feature list from it. Initialize runs from the
 * constructor and again in OnConnected, before the base notification, so code reacting to the
 * connection sees License and Features already filled. Every IResource type shares one tracker.
 */
using System;
using System.Collections.Generic;
using Garvanex.Data;
using CentralServer;
using System.ComponentModel;
using System.Linq;
using License = CentralServer.License;

namespace Garvanex.Shell.Data
{
    [Localizable(false)]
    public sealed class GarvanexSession : Session
    {
        /// <summary>
        /// Keyed by type. Any IResource implementer maps to the single typeof(IResource) key, which
        /// is seeded in the constructor.
        /// </summary>
        private readonly Dictionary<Type, CsObjectIdTracker> _idTrackers;

        public CsObjectFactory ObjectFactory { get; private set; }

        public GarvanexSession(GarvanexConnection connection)
            : base(connection)
        {
            // The generator starts at -100, and ObjectFactory is handed this same generator
            // instance.
            IdGenerator = new IdGenerator(-100);
            ObjectFactory = new CsObjectFactory(IdGenerator);
            _idTrackers = new Dictionary<Type, CsObjectIdTracker>
            {
                {typeof (IResource), new CsObjectIdTracker()}
            };

            // Must follow the _idTrackers assignment, because Initialize loops over the
            // dictionary.
            Initialize();
        }

        public IdGenerator IdGenerator { get; private set; }

        /// <summary>
        /// Stays null until Initialize finds a connection with a central server client; Features
        /// behaves the same way.
        /// </summary>
        public License License { get; private set; }

        public IList<Feature> Features { get; private set; }

        private void Initialize()
        {
            // If either check fails, License, Features and the trackers' DataManager are left as
            // they were.
            if (Connection.IsConnected)
            {
                if (Connection.DataManager.CentralServerClient != null)
                {
                    License = Connection.DataManager.CentralServerClient.GetLicense();
                    Features = LoadFeatures(License);

                    // Trackers that already exist get the DataManager here; those created later in
                    // GetIdTracker get it at creation.
                    foreach (var idTracker in _idTrackers)
                    {
                        idTracker.Value.DataManager = DataManager;
                    }
                }
            }
        }

        /// <summary>
        /// With R implementing IResource, GetIdTracker&lt;R&gt;() returns the shared IResource
        /// tracker. Any other type gets a new tracker on its first request, which is cached and
        /// returned on later calls.
        /// </summary>
        public CsObjectIdTracker GetIdTracker<T>()
        {
            var type = typeof(T);
            if (typeof(IResource).IsAssignableFrom(type))
            {
                type = typeof(IResource);
            }

            CsObjectIdTracker idTracker;
            if (_idTrackers.TryGetValue(type, out idTracker))
                return idTracker;

            idTracker = new CsObjectIdTracker { DataManager = DataManager };
            _idTrackers.Add(type, idTracker);
            return idTracker;
        }

        /// <summary>
        /// Initialize runs before base.OnConnected, so License and Features are set when the base
        /// class proceeds.
        /// </summary>
        protected override void OnConnected()
        {
            Initialize();
            base.OnConnected();
        }

        /// <summary>
        /// Each license flag maps to one Feature, and the HashSet keeps entries unique. For
        /// example, a Netparam license with only the Maps flag yields Maps, TemporaryFeatureAudio,
        /// SharedLayouts, Multicast, UserButtons and ExternalData.
        /// </summary>
        private IList<Feature> LoadFeatures(License license)
        {
            HashSet<Feature> features = new HashSet<Feature>();
            if (license.FeatureFlags.HasFlag(LicenseFeatures.ActiveDirectory))
            {
                features.Add(Feature.Organizations);
            }
            if (license.FeatureFlags.HasFlag(LicenseFeatures.Failover))
            {
                features.Add(Feature.Failovers);
            }
            if (license.FeatureFlags.HasFlag(LicenseFeatures.Maps))
            {
                features.Add(Feature.Maps);
            }
            if (license.FeatureFlags.HasFlag(LicenseFeatures.Ldap))
            {
                features.Add(Feature.AdLdap);
            }
            if (license.FeatureFlags.HasFlag(LicenseFeatures.ExternalServices))
            {
                features.Add(Feature.ExternalServices);
            }
            if (license.FeatureFlags.HasFlag(LicenseFeatures.VisualLogicGroups))
            {
                features.Add(Feature.VisualGroups);
            }
            if (license.FeatureFlags.HasFlag(LicenseFeatures.EventNotificationRules))
            {
                features.Add(Feature.EventsActions);
            }
            if (license.FeatureFlags.HasFlag(LicenseFeatures.ServerReplication))
            {
                features.Add(Feature.Replication);
            }
            if (license.FeatureFlags.HasFlag(LicenseFeatures.Vca))
            {
                features.Add(Feature.Vca);
            }
            // Added whatever the license type or flags.
            features.Add(Feature.TemporaryFeatureAudio);
            if (license.Type == LicenseTypes.Subscription || license.Type == LicenseTypes.Netparam)
            {
                features.Add(Feature.SharedLayouts);
                features.Add(Feature.Multicast);
                features.Add(Feature.UserButtons);
                features.Add(Feature.ExternalData);
            }
            // Subscription licenses pass both type checks, so they get this block as well as the
            // one above.
            if (license.Type == LicenseTypes.Subscription)
            {
                features.Add(Feature.Global);
                features.Add(Feature.Networks);
                features.Add(Feature.VideoWalls);
                features.Add(Feature.Connections);
                features.Add(Feature.Servers);
                features.Add(Feature.TemporaryFeatureAddMultipleDevices);
            }
            return features.ToList();
        }
    }
}
