/*
 * Holds the session state for one application: the workplace, which supplies the data factory and
 * the application server, plus the logged-on employee, the role list and three per-user settings
 * collections. Subclasses supply the product name, the resource type, cache loading and the
 * permission items that Permissions.LoadCollection turns into entries. LogonUser must succeed
 * before UserEmployee is read. The grid and main window settings lookups go through that getter to
 * filter by user, so they also need a logon first. Roles are read from the database on first
 * access and then kept.
 */
using System;
using System.Collections.Generic;
using ApplicationWorkplace = LanmeRel.Core.Data.Remoting.T113;
using ApplicationServer = LanmeRel.Core.Data.Remoting.T111;
using AuthenticationResult = LanmeRel.Core.Data.Remoting.AuthenticationResult;
using DataFactory = LanmeRel.Core.Data.DataFactory;
using GridSettingsCollection = LanmeRel.Framework.Business.GridSettingsCollection;
using FormSettingsCollection = LanmeRel.Core.Objects.PrintToFileFilter;
using MainWindowSettingsCollection = LanmeRel.Framework.Business.MainWindowSettingsCollection;
namespace LanmeRel.Core.Business {
    public abstract class BusinessApplication {
        private ApplicationWorkplace applicationWorkplace;
        private EmployeeUser userEmployee;
        private Roles roles;
        private GridSettingsCollection gridSettings;
        private FormSettingsCollection formSettings;
        private MainWindowSettingsCollection mainWindowSettings;
        public abstract string ProductName {
            get;
        }
        public abstract Type TextsResourcesClass();
        public abstract void LoadCacheData();
        public abstract List<PermissionItem> GetPermissionItems();
        /// <summary>
        /// The settings collections get this instance before any user is logged on. They only touch
        /// UserEmployee when a lookup runs.
        /// </summary>
        protected BusinessApplication(ApplicationWorkplace applicationWorkplace) {
            this.applicationWorkplace = applicationWorkplace;
            this.gridSettings = new GridSettingsCollection(this);
            this.formSettings = new FormSettingsCollection(this);
            this.mainWindowSettings = new MainWindowSettingsCollection(this);
        }
        public GridSettingsCollection GridSettings {
            get {
                return this.gridSettings;
            }
        }
        public FormSettingsCollection FormSettings {
            get {
                return this.formSettings;
            }
        }
        public MainWindowSettingsCollection MainWindowSettings {
            get {
                return this.mainWindowSettings;
            }
        }
        public DataFactory DataFactory {
            get {
                return this.applicationWorkplace.DataFactory;
            }
        }
        public EmployeeUser UserEmployee {
            get {
                // Throws until LogonUser has stored an employee, so every caller that filters by
                // the current user fails before logon.
                if (userEmployee == null) {
                    throw new Exception(LanmeRel.Core.Resources.CoreTexts.UnauthorizedAccess);
                }
                return this.userEmployee;
            }
        }
        public ApplicationServer ApplicationServer {
            get {
                return applicationWorkplace.ApplicationServer;
            }
        }
        public Roles Roles {
            get {
                // Loaded once, on first read, with no filter, and then cached; nothing here
                // reloads it.
                if (roles == null) {
                    this.roles = new Roles(this);
                    this.roles.Fill();
                }
                return this.roles;
            }
        }
        public AuthenticationResult LogonUser(string loginName, string password) {
            AuthenticationResult authenticationResult = null;
            authenticationResult = this.applicationWorkplace.ApplicationServer.LogonEmployee(loginName, password);
            // The result is returned even when no user id came back, so the caller can inspect it.
            if (authenticationResult.IdUser.HasValue) {
                LogonUser(authenticationResult);
            }
            return authenticationResult;
        }
        /// <summary>
        /// IdUser must have a value, or reading Value throws. The employee is loaded through
        /// GetById, which reads the row by primary key and throws ArgumentException if it is
        /// missing.
        /// </summary>
        public void LogonUser(AuthenticationResult authenticationResult) {
            EmployeeUsers users = new EmployeeUsers(this);
            this.userEmployee = users.GetById(authenticationResult.IdUser.Value);
        }
        /// <summary>
        /// Returns whatever the workplace's IsDemoVersion reports; nothing is kept here.
        /// </summary>
        public bool M81() {
            return this.applicationWorkplace.IsDemoVersion();
        }
    }
}
